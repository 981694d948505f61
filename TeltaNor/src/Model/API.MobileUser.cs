/*
 * Holds a mobile user record and the edit flow around it. EditMobileUserModel works on a copy of a
 * MobileUserEx, or on a new local user when given null. The UI sets EditedUserPin, and
 * VerifyUserExMod then checks the PIN and the name, storing a newly typed PIN in hashed form in
 * UserEx.Pin. MobileUserJsonBridge carries the same seven fields as a plain object and converts to
 * and from MobileUserEx through their constructors.
 */
using System;
using TeltaNor.ViewModel;
using TeltaNor.Resources.RESX;
using RalreTec;

namespace TeltaNor.Model
{
    public class EditMobileUserModel
    {
        public MobileUserEx UserEx { get; private set; }
        public bool IsNewUser { get; private set; }
        public String EditedUserPin { get; set; } = string.Empty;
        /// <summary>
        /// Marker put into EditedUserPin when the copied user already has a PIN, so the edit field
        /// never holds the stored hash; _VerifyPin treats an unchanged marker as "keep the existing
        /// PIN".
        /// </summary>
        private readonly String m_strMaskedPin = "§↑‼↔";

        public EditMobileUserModel( MobileUserEx oUserEx)
        {
            // Null means create: a fresh key, local and selected, with an empty edit PIN.
            // Otherwise edits go to a copy, so the caller's instance is untouched until it takes
            // UserEx.
            if (oUserEx == null)
            {
                UserEx = new MobileUserEx();
                UserEx.PK = Guid.NewGuid();
                UserEx.IsSelected = true;
                UserEx.IsLocal = true;
                IsNewUser = true;
            }
            else
            {
                UserEx = new MobileUserEx(oUserEx);
                EditedUserPin = string.IsNullOrEmpty( UserEx.Pin) ? string.Empty : m_strMaskedPin;
            }
        }


        public bool VerifyUserExMod(ref string strErrorMsg)
        {
            // && stops at the first failure, so the name is checked only after the PIN passes. A
            // passing PIN check may already have replaced UserEx.Pin even if the name check then
            // fails.
            return (_VerifyPin(ref strErrorMsg) && _VerifyUserName(ref strErrorMsg));
        }

        private bool _VerifyPin(ref string strErrorMsg)
        {
            bool bResult = false;
            
            try
            {
                // Only local users are checked; any other user passes.
                if ( UserEx.IsLocal )
                {
                    string strEditedPin = EditedUserPin.Trim();
                    // Length is measured after trimming, so with a PinLength of 4 the input " 1234
                    // " passes this test.
                    if (strEditedPin.Length == CryptoServices.PinLength)
                    {
                        // The marker comparison uses the untrimmed text; a match leaves UserEx.Pin
                        // as it was.
                        if (EditedUserPin.Equals(m_strMaskedPin))
                            bResult = true;
                        else
                        {
                            if (TeltaNor.Util.IsDigit(strEditedPin))
                            {
                                // A new all-digit PIN is kept only as the string form of
                                // CryptoServices.sha256's result for the trimmed text, never as
                                // typed.
                                UserEx.Pin = CryptoServices.FromByteToString(CryptoServices.sha256(strEditedPin, 32));
                                bResult = true;
                            }
                            else
                                strErrorMsg = TeltaNorRes.IDS_SignInError_PinLength;
                        }
                    }
                    else
                        strErrorMsg = TeltaNorRes.IDS_SignInError_PinLength;
                }
                else
                    bResult = true;
            }
            catch (Exception e)
            {
                // Any exception becomes the error text and is logged, and the method returns
                // false.
                strErrorMsg = e.Message;
                App.Logger.LogException(e);
            }

            return bResult;
        }

        private bool _VerifyUserName(ref string strErrorMsg)
        {
            bool bResult = false;
            
            try
            {
                if (UserEx.IsLocal)
                {
                    // Whitespace-only names are rejected; a null UserName throws here and is
                    // reported through the catch.
                    if (string.IsNullOrEmpty(UserEx.UserName.Trim()))
                        strErrorMsg = TeltaNorRes.IDS_EditUserError_NoName;
                    else
                        bResult = true;
                }
                else
                    bResult = true;
            }
            catch (Exception e)
            {
                strErrorMsg = e.Message;
                App.Logger.LogException(e);
            }

            return bResult;
        }
    }


    public class MobileUserJsonBridge
    {
        public Guid   PK { get; set; }                    = Guid.Empty;
        public string UserName { get; set; }              = string.Empty;
        public string Pin { get; set; }                   = string.Empty;
        public bool   MobileAdmin { get; set; }           = false;
        public bool   IsSelected { get; set; }            = false;
        public bool   IsLocal { get; set; }               = false;
        public string Alias { get; set; }                 = string.Empty;

        public MobileUserJsonBridge ()
	    {
	    }

        /// <summary>
        /// Copies the fields as they are, without the trimming that MobileUserEx's constructors
        /// apply.
        /// </summary>
        public MobileUserJsonBridge(MobileUserEx oUserEx)
         {
            this.PK = oUserEx.PK;
            this.UserName = oUserEx.UserName;
            this.Pin = oUserEx.Pin;
            this.MobileAdmin = oUserEx.MobileAdmin;
            this.IsSelected = oUserEx.IsSelected;
            this.IsLocal = oUserEx.IsLocal;
            this.Alias = oUserEx.Alias;
        }
    }

    public class MobileUserEx : TeltaNor.ViewModel.ViewModelBase
    {
        public Guid   PK { get; set; }                    = Guid.Empty;
        public string UserName { get; set; }              = string.Empty;
        public string Pin { get; set; }                   = string.Empty;
        public bool   MobileAdmin { get; set; }           = false;
        public bool   IsSelected { get; set; }            = false;
        public bool   IsLocal { get; set; }               = false;
        public string Alias { get; set; }                 = string.Empty;

        public MobileUserEx ()
	    {
	    }

        public MobileUserEx(MobileUserEx oUserEx)
        {
            this.PK = oUserEx.PK;
            // Only UserName and Alias are trimmed; both must be non-null or this throws.
            this.UserName = oUserEx.UserName.Trim();
            this.Pin = oUserEx.Pin;
            this.MobileAdmin = oUserEx.MobileAdmin;
            this.IsSelected = oUserEx.IsSelected;
            this.IsLocal = oUserEx.IsLocal;
            this.Alias = oUserEx.Alias.Trim();
        }
        public MobileUserEx(MobileUserJsonBridge oUserEx)
        {
            this.PK = oUserEx.PK;
            this.UserName = oUserEx.UserName.Trim();
            this.Pin = oUserEx.Pin;
            this.MobileAdmin = oUserEx.MobileAdmin;
            this.IsSelected = oUserEx.IsSelected;
            this.IsLocal = oUserEx.IsLocal;
            this.Alias = oUserEx.Alias.Trim();
        }
        public String UserName_NoDomain
        {
            get
            {
                int nPos = UserName.LastIndexOf('\\');
                if (nPos >= 0)
                    return UserName.Substring(nPos + 1);
                else
                    return UserName;
            }
        }
       
        public String UserName_Aliased    
        {
            get
            {
                // With Alias "Field" this yields "user1 (Field)".
                if (string.IsNullOrEmpty(Alias))
                    return UserName_NoDomain;
                else
                    return string.Format("{0} ({1})", UserName_NoDomain, Alias );
            }
        }

        public String CollectedBy 
        {
            get
            {
                // Alias is used only when it is non-empty and AppReg.UseAliasInCollectedBy is on;
                // otherwise the full UserName, domain included, is returned.
                if (string.IsNullOrEmpty(Alias))
                    return UserName;
                else
                {
                    if ( AppReg.UseAliasInCollectedBy )
                        return Alias;
                    else
                        return UserName;

                }
            }
        }
    }
}
