/*
 * Holds a work request record: a work ID and description, optional required and available dates,
 * optional priority, object and target-type links, target details, a user ID, contact, title,
 * phone, e-mail, a note and an optional upload time.
 */
using System;

namespace TeltaNor.Model
{
    public class tblWorkReqModel
    {
        public Guid gPK;
        public string szWorkID;
        public string szWorkDesc;
        public DateTime? datRequired;
        public DateTime? datAvailable;
        public Guid? gPriority;
        public Guid? gObj;
        public Guid? gTargetType;
        public string szTargetID;
        public string szTargetDesc;
        public string szTargetBarCode;
        public string szTargetLocationDesc;
        public string szUserID;
        public string szContact;
        public string szTitle;
        public string szPhone;
        public string szEMail;
        public string szNote;
        public DateTime? dtUploaded;
    }
}
