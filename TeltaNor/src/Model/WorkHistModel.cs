/*
 * Reads the work history rows for one target from an open database, after loading the progress
 * lookup values. It returns an empty list when the connection is null or closed.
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
    public class WorkHistModel
    {
        public WorkHistModel()
        {
        }

        public static List<tblWorkHistModel> GetWorkHistForTarget(DBConnection oDBConnection, Guid gTarget)
        {
            List<tblWorkHistModel> oResults = new List<tblWorkHistModel>();
            if (null != oDBConnection && oDBConnection.IsOpen())
            {
                // Load lookup table values
                DbResourceUtility.LoadProgress(oDBConnection);
                // Fetch work history for the target
                RecWorkHist recWorkReq = new RecWorkHist(oDBConnection);
                // The target key is bound as a string to $0. If GetItems returns any other type,
                // the as cast yields null.
                oResults = recWorkReq.GetItems(" WHERE gObj = $0", gTarget.ToString()) as List<tblWorkHistModel>;
            }
            return oResults;
        }
    }
}
