/*
 * Reads and sets operating-state data through a database connection. Each method does nothing and
 * returns an empty list, false or null when the connection is null or closed. The current state
 * lives in the first Context record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TeltaNor.Resources.RESX;
using TeltaNor.Service;

namespace TeltaNor.Model
{
    public class OpStateModel
    {
        public OpStateModel()
        {
        }

        static public List<tblOpStateModel>GetOpStateObjects(DBConnection oDBConnection)
        {
            List<tblOpStateModel> objs = new List<tblOpStateModel>();
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                RecOpState oDB = new RecOpState(oDBConnection);
                objs = oDB.GetItems().ToList();
            }
            return objs;
        }
        static public bool SetCurrentOpState(DBConnection oDBConnection, Guid? gCurrentOpState)
        {
            var fSuccess = false;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                RecContext oDB = new RecContext(oDBConnection);
                var recs = oDB.GetItems();
                // Only the first Context row is updated; with no rows the loop never runs and
                // false is returned.
                foreach (tblContextModel o in recs)
                {
                    o.gCurrentOpState = gCurrentOpState;
                    // The result is whatever UpdateItem reports for that one row.
                    fSuccess = oDB.UpdateItem(o);
                    break;
                }
            }
            return fSuccess;
        }
        static public Guid? GetCurrentOpState(DBConnection oDBConnection)
        {
            Guid? current_id = null;
            if (oDBConnection != null && oDBConnection.IsOpen())
            {
                RecContext oDB = new RecContext(oDBConnection);
                var recs = oDB.GetItems();
                // Returns the first Context row's value, or null when there are no rows.
                foreach (tblContextModel o in recs)
                {
                    current_id = o.gCurrentOpState;
                    break;
                }
            }
            return current_id;
        }
    }
}
