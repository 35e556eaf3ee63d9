using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace CommService.DataXfer {
    
    
    [GeneratedCode("System.Xml", "2.0.50727.5420")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class Answer {
        
        public string Text {get; set; }
        
        public bool Bad {get; set;}

        public bool Ok {get; set;}

        public bool Excellent {get; set;}
    }
}
