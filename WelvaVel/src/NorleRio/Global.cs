using System;

namespace NorleRio
{
    /// <summary>
    /// What the programs share: the service's message log, kept under the folder log of the
    /// programs' folder.
    /// </summary>
    public static class Global
    {
        public static MessLog messLog = new MessLog(@"log\CommService.log");
    }
}
