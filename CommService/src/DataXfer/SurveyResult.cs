using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace CommService.DataXfer {


    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "2.0.50727.5420")]
    public class SurveyResult {
        
        public DateTime Created {get; set; }

        public int Key {get; set;}

        public string StoreNo {get; set;}

        public Answer[] Answers {get; set;}

        public string Comments { get; set; }

        public string Name { get; set; }

        public bool NoMore { get; set; }
    }
}
