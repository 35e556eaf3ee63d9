/*
 * Calls the remote SOAP operations for a store. Each method packs its arguments into an object
 * array in parameter order, hands it to the base class's Invoke with the operation name, and
 * unpacks the reply array. Invoke puts the return value at index 0, then each ref or out parameter
 * in declaration order, which is why the indexes differ from method to method. A fault from the
 * service comes out of Invoke as an exception, so none of these methods hands back a partly filled
 * result.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace CommService.DataXfer {

    /// <summary>
    /// Proxy of the head office's web service (Main.asmx), SOAP document style.
    /// </summary>
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "Service1Soap", Namespace = "http://tempuri.org/")]
    public class Service1 : SoapHttpClientProtocol {

        /// <summary>
        /// Requests and replies are wrapped in elements named after the operation, in the same XML
        /// namespace as the DataXfer types. The operation names and namespaces here must match what
        /// the service expects.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetAddresses", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public EmailAddress[] GetAddresses(string storeNo, ref int version, out int result) {
            // version goes out as the caller's current value and is overwritten with the service's
            // value from results[1]. result takes the status from results[2], and the array itself
            // is results[0]. GetPrepaid, GetCollect and GetCustomers unpack their replies in the
            // same three slots.
            object[] results = this.Invoke("GetAddresses", new object[] {storeNo, version});
            version = (int)results[1];
            result = (int)results[2];
            return (EmailAddress[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetVersion", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public void SetVersion(string list, string storeNo, int version, out int result) {
            // There is no return value, so the reply's only slot, results[0], is the out parameter
            // result. The version sent is whatever number the caller passes.
            object[] results = this.Invoke("SetVersion", new object[] {list, storeNo, version});
            result = (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetPrepaid", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public Prepaid[] GetPrepaid(string storeNo, ref int version, out int result) {
            object[] results = this.Invoke("GetPrepaid", new object[] {storeNo, version});
            version = (int)results[1];
            result = (int)results[2];
            return (Prepaid[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetCollect", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public Collect[] GetCollect(string storeNo, ref int version, out int result) {
            object[] results = this.Invoke("GetCollect", new object[] {storeNo, version});
            version = (int)results[1];
            result = (int)results[2];
            return (Collect[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetMesgs", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public Mesg[] GetMesgs(string storeNo) {
            // Unlike the list calls above, no version goes in or comes out, so the caller has
            // nothing to carry from one call to the next.
            object[] results = this.Invoke("GetMesgs", new object[] {storeNo});
            return (Mesg[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SaveResults", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public bool SaveResults(int key, SurveyResult surveyResult) {
            // The survey key travels as its own argument beside the SurveyResult, which is
            // serialized whole. The bool is the service's answer; a failed call throws instead of
            // returning false.
            object[] results = this.Invoke("SaveResults", new object[] {key, surveyResult});
            return (bool)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetStoreSurvey", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public Survey GetStoreSurvey(int key, string storeNo, out bool is_empty) {
            // is_empty is set from results[1] and the Survey from results[0]. Both are set only
            // when Invoke returns without throwing.
            object[] results = this.Invoke("GetStoreSurvey", new object[] {key, storeNo});
            is_empty = (bool)results[1];
            return (Survey)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetPickupStat", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public PickupStat[] GetPickupStat(string storeNo) {
            object[] results = this.Invoke("GetPickupStat", new object[] {storeNo});
            return (PickupStat[])results[0];
        }

        /// <summary>
        /// The Save and Cancel calls below share one shape: one argument, serialized as XML of its
        /// DataXfer type, and a bool reply at results[0].
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/SavePickup", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public bool SavePickup(Pickup pickup) {
            object[] results = this.Invoke("SavePickup", new object[] {pickup});
            return (bool)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SaveShipment", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public bool SaveShipment(Shipment shipment) {
            object[] results = this.Invoke("SaveShipment", new object[] {shipment});
            return (bool)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SaveVolumes", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public bool SaveVolumes(Volume[] volumes) {
            // The whole Volume array goes in one request, so all rows succeed or fail together as
            // one call. Each row carries its own Bol_No.
            object[] results = this.Invoke("SaveVolumes", new object[] {volumes});
            return (bool)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/CancelShipment", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public bool CancelShipment(string bolNo) {
            object[] results = this.Invoke("CancelShipment", new object[] {bolNo});
            return (bool)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SaveEmails", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public bool SaveEmails(Email[] emails) {
            object[] results = this.Invoke("SaveEmails", new object[] {emails});
            return (bool)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetCustomers", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public Customer[] GetCustomers(string storeNo, ref int version, out int result) {
            object[] results = this.Invoke("GetCustomers", new object[] {storeNo, version});
            version = (int)results[1];
            result = (int)results[2];
            return (Customer[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetVersionInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public void SetVersionInfo(string storeNo, string frontEndVersion, string serviceVersion) {
            // Sends the store number and two version strings. Nothing comes back, so only an
            // exception tells the caller the call failed.
            object[] results = this.Invoke("SetVersionInfo", new object[] {storeNo, frontEndVersion, serviceVersion});
        }

        [SoapDocumentMethod("http://tempuri.org/AnyNewFiles", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public string[] AnyNewFiles(string storeNo) {
            // The array of file names is at results[0]. Each name is a value GetFileBlock accepts
            // as fileName.
            object[] results = this.Invoke("AnyNewFiles", new object[] {storeNo});
            return (string[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetFileBlock", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public byte[] GetFileBlock(string fileName, ref int read, out int count) {
            // read is sent in and replaced by results[1], count is set from results[2], and the
            // bytes come from results[0]. Because read is ref, a loop can pass the returned value
            // straight into the next call; this method itself does not interpret either number.
            object[] results = this.Invoke("GetFileBlock", new object[] {fileName, read});
            read = (int)results[1];
            count = (int)results[2];
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/SetNewFiles", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
        public void SetNewFiles(string storeNo, string[] files, int done) {
            // files and done are sent as given. As with SetVersionInfo, the only outcomes are a
            // normal return or an exception.
            object[] results = this.Invoke("SetNewFiles", new object[] {storeNo, files, done});
        }
    }
}
