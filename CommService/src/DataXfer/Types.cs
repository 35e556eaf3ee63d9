/*
 * Declares the data objects exchanged with the service: the proxy serializes them into SOAP
 * request bodies and rebuilds them from replies. XmlSerializer maps each public read-write
 * property to a child element of the same name, in declaration order, within the namespace given
 * by XmlType. Renaming, reordering or retyping a property therefore changes the XML the service
 * must accept. Value-type properties (bool, int, double, DateTime) are always written, so one left
 * unset goes out as its default, such as false, 0 or DateTime.MinValue.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace CommService.DataXfer {

    /// <summary>
    /// Serializable also allows binary and remoting serialization. DesignerCategory("code") makes
    /// the IDE open the file as code rather than as a designer surface. Every type below carries
    /// these same three attributes.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class EmailAddress {
        public string MsgTo {get; set;}
        public string Email {get; set;}
    }

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class Prepaid {
        public string Name {get; set;}
        public string Account {get; set;}
        public string Description {get; set;}
        public bool DefaultCarrier {get; set;}
        public int MinWeight {get; set;}
        /// <summary>
        /// CubeFact is a double and MinWeight an int, so a factor can be fractional but a minimum
        /// weight is always whole.
        /// </summary>
        public double CubeFact {get; set;}
        public bool Pickup {get; set;}
        public string Email {get; set;}
    }

    /// <summary>
    /// Collect lacks the DefaultCarrier, Pickup and Email properties that Prepaid has, and has
    /// Cust_Id instead. The two lists arrive from separate calls.
    /// </summary>
    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class Collect {
        public string Name {get; set;}
        public string Account {get; set;}
        public string Description {get; set;}
        public int MinWeight {get; set;}
        public double CubeFact {get; set;}
        public string Cust_Id {get; set;}
    }

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class Mesg {
        /// <summary>
        /// A DateTime is written as XML date-time text, so its Kind decides whether an offset or a
        /// Z is added.
        /// </summary>
        public DateTime Mesg_Date {get; set;}
        public string MsgFrom {get; set;}
        public string Subject {get; set;}
        public string Message {get; set;}
    }

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class Question {
        public string Text {get; set;}
    }

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class Survey {
        public int Key {get; set;}
        public string Title {get; set;}
        /// <summary>
        /// RespondBy is plain text rather than a DateTime, so it crosses the wire exactly as the
        /// service formats it.
        /// </summary>
        public string RespondBy {get; set;}
        public string CommentLabel {get; set;}
        public string NameLabel {get; set;}
        public string CheckBoxLabel {get; set;}
        public string CancelLabel {get; set;}
        public string SubmitLabel {get; set;}
        /// <summary>
        /// The three answer labels are separate properties rather than an array, so their count is
        /// fixed at three.
        /// </summary>
        public string AnswerLabel1 {get; set;}
        public string AnswerLabel2 {get; set;}
        public string AnswerLabel3 {get; set;}
        /// <summary>
        /// Each Question wraps a single Text element, so the XML nests one element per question
        /// inside Questions.
        /// </summary>
        public Question[] Questions {get; set;}
    }

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class PickupStat {
        /// <summary>
        /// The same Bol_No string appears in PickupStat, Pickup, Shipment and Volume. It is the
        /// only property these types share for matching one against another.
        /// </summary>
        public string Bol_No {get; set;}
        public DateTime Pick_Date {get; set;}
        public bool Accept {get; set;}
        public string Conf_Num {get; set;}
    }

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class Pickup {
        public string Bol_No {get; set;}
        public string ClaimsAssociate {get; set;}
        public DateTime ReqDate {get; set;}
        public DateTime Early {get; set;}
        public DateTime Latest {get; set;}
        public string Email {get; set;}
        public bool Heated {get; set;}
        public bool LiftGate {get; set;}
        public string Phone {get; set;}
        public string Notes1 {get; set;}
        public string Notes2 {get; set;}
    }

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class Shipment {
        /// <summary>
        /// The St_ properties form one address block and the Bt_ properties another, with Bill_Opt
        /// between them. With this many properties, each must still match the service's element
        /// order one for one.
        /// </summary>
        public string Bol_No {get; set;}
        public string Car_Bol_No {get; set;}
        public DateTime Ship_Date {get; set;}
        public string C_Code {get; set;}
        public string C_Name {get; set;}
        public string Cust_Id {get; set;}
        public string Account {get; set;}
        public string St_Name {get; set;}
        public string St_Contact {get; set;}
        public string St_Phone {get; set;}
        public string St_Addr_1 {get; set;}
        public string St_Addr_2 {get; set;}
        public string St_Addr_3 {get; set;}
        public string St_Postal {get; set;}
        public string St_Country {get; set;}
        public string St_City {get; set;}
        public string St_Prov {get; set;}
        public string Description {get; set;}
        public string Bill_Opt {get; set;}
        public string Bt_Name {get; set;}
        public string Bt_Addr_1 {get; set;}
        public string Bt_Addr_2 {get; set;}
        public string Bt_Addr_3 {get; set;}
        public string Bt_Postal {get; set;}
        public string Bt_Country {get; set;}
        public string Bt_City {get; set;}
        public string Bt_Prov {get; set;}
        public double Decl_Val {get; set;}
        /// <summary>
        /// Pick_Date is written even when Pick_Flag is false, because a DateTime cannot be left out
        /// of the XML.
        /// </summary>
        public bool Pick_Flag {get; set;}
        public DateTime Pick_Date {get; set;}
        public bool Pick_Lift_Gate {get; set;}
        public bool Pick_Heat_Cool {get; set;}
        public string Pick_Email {get; set;}
        /// <summary>
        /// Dg_Flag and the three Dg_ values are independent properties. Nothing here stops
        /// packages, hazard text or weight from being sent with the flag false.
        /// </summary>
        public bool Dg_Flag {get; set;}
        public int Dg_Pkgs {get; set;}
        public string Dg_Haz_Mat {get; set;}
        public double Dg_Weight {get; set;}
        public int Skids {get; set;}
        public double Weight {get; set;}
        public string Claims {get; set;}
        /// <summary>
        /// Claims and Ra_Nums are single strings, so any list of them has to be packed into one
        /// value before sending.
        /// </summary>
        public string Ra_Nums {get; set;}
        public double Cube_Factor {get; set;}
        public int Pieces {get; set;}
        public int Min_Weight {get; set;}
    }

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class Volume {
        /// <summary>
        /// Each Volume holds one set of dimensions plus a weight, tied to a shipment by Bol_No. All
        /// four numbers are doubles, and no unit is stored.
        /// </summary>
        public string Bol_No {get; set;}
        public double Length {get; set;}
        public double Width {get; set;}
        public double Height {get; set;}
        public double Weight {get; set;}
    }

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class Email {
        public string Store {get; set;}
        public string From {get; set;}
        public string To {get; set;}
        /// <summary>
        /// This property shares its name with the EmailAddress class. In XML it is only an element
        /// name, so the two do not clash.
        /// </summary>
        public string EmailAddress {get; set;}
        public string Subject {get; set;}
        public string Message {get; set;}
    }

    [Serializable()]
    [XmlType(Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class Customer {
        public string Cust_Id {get; set;}
        public string St_Acctno {get; set;}
        public string Comp_Name {get; set;}
        public string Addr_1 {get; set;}
        public string Addr_2 {get; set;}
        public string Addr_3 {get; set;}
        public string Post_Code {get; set;}
        public string Country {get; set;}
        public string City {get; set;}
        public string Province {get; set;}
        /// <summary>
        /// Bill_Opt, Srv_Lvl and Bill_Frt are strings, so any coded values pass through without
        /// being checked.
        /// </summary>
        public string Bill_Opt {get; set;}
        public string Srv_Lvl {get; set;}
        public string Bill_Frt {get; set;}
        public DateTime Bill_Dt {get; set;}
        public DateTime Last_Used {get; set;}
        public string Location {get; set;}
        public DateTime Effective {get; set;}
    }
}
