/*
 * Holds a lead's attributes as string properties. It is nested in postRequest, and Service1
 * serializes it with JavaScriptSerializer, which uses each public property name verbatim as the
 * JSON key. Renaming a property therefore changes the payload sent to the external API.
 */
using System;

namespace lemnisk
{
    /// <summary>
    /// Every member is an unvalidated string, so values pass through in whatever text format the
    /// caller supplies. Properties left unset are still serialized, with a null value.
    /// </summary>
    public class Properties
    {
        /// <summary>
        /// Names mix casing styles, such as Lead_Type, firstName and Dob. They must stay as written
        /// because they are the outgoing JSON keys.
        /// </summary>
        public string Lead_Type { get; set; }
        public string Type { get; set; }
        public string Original_Source { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// Dates here and in the other date fields are plain strings, so no date format is parsed
        /// or enforced.
        /// </summary>
        public string Lead_createdDate { get; set; }
        public string Lead_createdBy { get; set; }
        public string Last_assignedOn { get; set; }
        /// <summary>
        /// Flags are strings too; any text, not only true or false, is accepted.
        /// </summary>
        public string Lead_pushFlag { get; set; }
        public string Sale_Date { get; set; }
        public string Lead_purchaseFlag { get; set; }
        /// <summary>
        /// Counts are strings, so a non-numeric value is forwarded as given.
        /// </summary>
        public string Attempt_Count { get; set; }
        public string Connect_Count { get; set; }
        public string Web_Journey { get; set; }
        public string Disposition { get; set; }
        public string Sub_Disposition { get; set; }
        public string Sub_subDisposition { get; set; }
        public string Callback_Flag { get; set; }
        public string Callback_Time { get; set; }
        public string Salutation { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string Dob { get; set; }
        public string City { get; set; }
        public string Gender { get; set; }
        public string Salary { get; set; }
        public string middleName { get; set; }
        public string Age { get; set; }
        public string State { get; set; }
        public string Pincode { get; set; }
        public string Product { get; set; }
        public string leadIssued { get; set; }
        public string Assigned { get; set; }
        public string stp { get; set; }
        public string repeatedCustomers { get; set; }
        public string repeatedCount { get; set; }
        public string policyno { get; set; }
        public string proposalType { get; set; }
        public string customerType { get; set; }
        /// <summary>
        /// Monetary amounts such as this and the premium fields are kept as text, so nothing is
        /// rounded or converted.
        /// </summary>
        public string sumInsured { get; set; }
        public string epd_effFromDate { get; set; }
        public string epd_effToDate { get; set; }
        public string plan { get; set; }   
        public string channel_ID { get; set; }
        public string tenure { get; set; }
        public string renewal_policyno { get; set; }
        public string policy_variant { get; set; }
        public string designation { get; set; }
        public string premium_renewal { get; set; }
        public string cover { get; set; }
        public string room_Type { get; set; }
        public string hospitalCashBenefit { get; set; }
        public string maternityAndVaccination { get; set; }
        public string url { get; set; }

        public string ref_no { get; set; }
        public string zone { get; set; }
        public string premium { get; set; }

        public string family_construct { get; set; }
        public string group_Segment { get; set; }
        public string region { get; set; }
        public string statusOfDocs { get; set; }
        public string industryType { get; set; }

        public string nationality { get; set; }
        public string preferredCommunicationChannel { get; set; }
        public string existingCustomer { get; set; }
        public string preferredContactTime { get; set; }
        public string preferredCommunicationMode { get; set; }
        public string anniversaryDate { get; set; }
        /// <summary>
        /// This is the last field. Any field added below it also becomes part of the outgoing JSON
        /// without further code.
        /// </summary>
        public string dncOverrideFlag { get; set; }
    }
}
