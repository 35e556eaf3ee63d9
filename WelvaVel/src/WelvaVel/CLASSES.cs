/*
 * Plain data holders for measurements, a claim, a pickup request, dangerous goods, a billing
 * address and a carrier. Pickup, Danger and BillTo keep their defaults in Clear, which the
 * constructor calls, so a new object and a cleared one start out the same. Pickup and Carrier take
 * some defaults from NorleRio.MyAppSettings.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using WelvaVel;

namespace WelvaVel
{
    class Volume
    {
        public double Length;
        public double Width;
        public double Height;
        public double Weight;
        /// <summary>
        /// Stores the four values as given, with no unit conversion or checks.
        /// </summary>
        public Volume(double l, double w, double h, double wgt)
        {
            Length = l;
            Width = w;
            Height = h;
            Weight = wgt;
        }
    }
    class Claim
    {
        public string ClaimNo;
        public string VendorRA;
        public Claim(string c, string v)
        {
            ClaimNo = c;
            VendorRA = v;
        }
    }
    class Pickup
    {
        public bool PickupRequired;
        public DateTime ReqDate;
        public DateTime ReqEarly;
        public DateTime ReqLatest;
        public bool LiftRequired;
        public bool Heated;
        public string Email;
        public string Contact; 
        public string Phone;
        public string Notes1;
        public string Notes2;
        public void Clear()
        {
            PickupRequired = false;
            // The pickup date defaults to today with no earliest time; DateTime.MinValue is the
            // value SqlHelper's Add(string, DateTime) writes as null.
            this.ReqDate = DateTime.Today;
            LiftRequired = false;
            Heated = false;
            this.ReqEarly = DateTime.MinValue;
            // These three come from NorleRio.MyAppSettings, not from the WelvaVel Settings class.
            this.ReqLatest = NorleRio.MyAppSettings.Default.PickupLatest;
            this.Contact = NorleRio.MyAppSettings.Default.PickupContact;
            this.Phone = NorleRio.MyAppSettings.Default.PickupPhone;
            this.Email = "";
            this.Notes1 = "";
            this.Notes2 = "";
        }
        public Pickup()
        {
            Clear();
        }
    }

    class Danger
    {
        public bool DangerFlag;
        public string UNHazMat;
        public string Description;
        public int Pkgs;
        public double Weight;
        public void Clear()
        {
            this.DangerFlag = false;
            this.UNHazMat = "";
            this.Description = "";
            this.Pkgs = 0;
            this.Weight = 0;
        }
        public Danger()
        {
            Clear();
        }
    }

    class BillTo
    {
        public bool SameAsShipto;
        public string Name;
        public string Address1;
        public string Address2;
        public string Address3;
        public string Postal;
        public string City;
        public string Province;
        public string Country;
        public void Clear()
        {
            this.SameAsShipto = false;
            this.Name = "";
            this.Address1 = "";
            this.Address2 = "";
            this.Address3 = "";
            this.Postal = "";
            this.City = "";
            this.Province = "";
            // Country defaults to CA, and the other address fields start empty rather than null.
            this.Country = "CA";
        }
        public BillTo()
        {
            this.Clear();
        }
    }

    public class Carrier
    {
        public string Name;
        public double CubeFactor;
        public int MinWeight;
        public bool Pickup;
        public string Email;
        /// <summary>
        /// CubeFactor is a fixed 10 here, while MinWeight is read from NorleRio.MyAppSettings at
        /// construction.
        /// </summary>
        public Carrier()
        {
            this.Name = "";
            this.CubeFactor = 10;
            this.MinWeight = NorleRio.MyAppSettings.Default.MinWeight;
            Pickup = false;
            Email = "";
        }
    }
}
