/*
 * Static helpers that read, save and delete work request rows in an open database. Each one does
 * nothing when the connection is null or closed, returning an empty list or false.
 */
using TeltaNor.Model;
using TeltaNor.Service;
using TeltaNor.Utility;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace TeltaNor.Model
{
    public class WorkReqModel
    {
        public WorkReqModel()
        {
        }

        public static List<tblWorkReqModel> GetWorkReqForTarget(DBConnection oDBConnection, Guid gTarget)
        {
            List<tblWorkReqModel> oResults = new List<tblWorkReqModel>();
            if (null != oDBConnection && oDBConnection.IsOpen())
            {
                // Load lookup table values
                DbResourceUtility.LoadPriority(oDBConnection);
                // Fetch work requests for the target
                RecWorkReq recWorkReq = new RecWorkReq(oDBConnection);
                // As in the history query, the key is bound as a string, and a result of another
                // type becomes null through the as cast.
                oResults = recWorkReq.GetItems(" WHERE gObj = $0", gTarget.ToString()) as List<tblWorkReqModel>;
            }
            return oResults;
        }

        public static bool UpdateWorkReq(DBConnection oDBConnection, tblWorkReqModel oData)
        {
            bool bResult = false;
            if (null != oDBConnection && oDBConnection.IsOpen() && null != oData)
            {
                // Save the data record
                RecWorkReq recWorkReq = new RecWorkReq(oDBConnection);

                // An empty key marks a new record. A fresh Guid is written into oData before the
                // insert and stays there even if AddItem returns false. Any other key updates the
                // existing row.
                if (Guid.Empty == oData.gPK)
                {
                    oData.gPK = Guid.NewGuid();
                    bResult = recWorkReq.AddItem(oData);
                }
                else
                {
                    bResult = recWorkReq.UpdateItem(oData);
                }
            }
            return bResult;
        }

        public static bool DeleteWorkReq(DBConnection oDBConnection, tblWorkReqModel oData)
        {
            bool bResult = false;
            // A record whose key is still empty is rejected with false before any database call.
            if (null != oDBConnection && oDBConnection.IsOpen() && null != oData && Guid.Empty != oData.gPK)
            {
                // Delete the data record
                RecWorkReq recWorkReq = new RecWorkReq(oDBConnection);
                bResult = recWorkReq.DeleteItem(oData);
            }
            return bResult;
        }
    }
}
