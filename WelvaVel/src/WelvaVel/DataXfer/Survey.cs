/*
 * Declares the survey types that XmlSerializer writes to and reads from the program's survey
 * files. Each public read-write property becomes an element named after it, as on the service
 * side.
 */
using System;
using System.Xml.Serialization;

namespace WelvaVel.DataXfer {

    // The survey files the service writes (survey.svy) and reads (result.svy): same names, order
    // and namespace as the service's DataXfer types.

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class Question {
        public string Text {get; set;}
    }

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class Survey {
        public int Key {get; set;}
        public string Title {get; set;}
        public string RespondBy {get; set;}
        public string CommentLabel {get; set;}
        public string NameLabel {get; set;}
        public string CheckBoxLabel {get; set;}
        public string CancelLabel {get; set;}
        public string SubmitLabel {get; set;}
        public string AnswerLabel1 {get; set;}
        public string AnswerLabel2 {get; set;}
        public string AnswerLabel3 {get; set;}
        public Question[] Questions {get; set;}
    }

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class Answer {
        public string Text {get; set;}
        public bool Bad {get; set;}
        public bool Ok {get; set;}
        public bool Excellent {get; set;}
    }

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    public class SurveyResult {
        /// <summary>
        /// Created, Key and NoMore are value types and are always written, even when left at their
        /// defaults.
        /// </summary>
        public DateTime Created {get; set;}
        public int Key {get; set;}
        public string StoreNo {get; set;}
        public Answer[] Answers {get; set;}
        public string Comments {get; set;}
        public string Name {get; set;}
        public bool NoMore {get; set;}
    }
}
