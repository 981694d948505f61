using TeltaNor.Service;
using TeltaNor.Utility;
using System.Collections.Generic;
using static TeltaNor.Utility.ObjDefUtility;

namespace TeltaNor.Model
{
    // PointData Expression parser
    public class PointDataExprParser : ExprParser
    {
        #region Constructors
        #endregion

        #region Member Variables
        #endregion

        #region Implementation Member Methods
        #endregion

        #region Public Member Methods
        /// <summary>
        /// Evaluates every calculated param's expression against all params on the form and returns
        /// how many were calculated; zero means no expressions ran.
        /// </summary>
        public int Calculate(PointDataFormBaseModel oPointDataForm)
        {
            // find all calc'd params that contain expressions
            List<PointDataParamBaseModel> listCalcParam = new List<PointDataParamBaseModel>();
            foreach (PointDataParamBaseModel oParam in oPointDataForm.Params)
            {
                // and get the list of calcluated params
                if (oParam.IsCalculated())
                {
                    listCalcParam.Add(oParam);
                }
            }

            // parse and calc
            if (listCalcParam.Count > 0)
            {
                // cast ParamModel to IExprParsable
                List<IExprParsable> listExprParsable = new List<IExprParsable>();
                // The operand list holds every param, not only calculated ones, so expressions can
                // refer to entered values.
                foreach (PointDataParamBaseModel oParam in oPointDataForm.Params)
                {
                    listExprParsable.Add(oParam);
                }

                // 2. parse and calc calculated params that have an expression
                foreach (PointDataParamBaseModel oParam in listCalcParam)   // calculabled params
                {
                    // reset the collection, string and token within the expression parser
                    this.ExprString = oParam.Function;

                    // parse
                    ParseExprObject(listExprParsable);

                    // calc with alarmstatus evaluation
                    CalculateExprObject(oParam);
                }
            }

            return listCalcParam.Count;
        }

        /// <summary>
        /// Loads history for any param that an expression refers to with the previous-value
        /// operator, so Calculate can use past readings. Stops at the first failed load.
        /// </summary>
        public bool Scan(DBConnection oDBConnection, PointDataFormBaseModel oPointDataForm)
        {
            bool bResult = true;

            // find all calc'd params that contain expressions

            // and get the list of calcluated params
            List<PointDataParamBaseModel> listCalcParam = new List<PointDataParamBaseModel>();
            foreach (PointDataParamBaseModel oParam in oPointDataForm.Params)
            {
                if (oParam.IsCalculated())
                {
                    listCalcParam.Add(oParam);
                }
            }

            foreach (PointDataParamBaseModel oParam in listCalcParam)   // calculabled params
            {
                // reset the collection, string and token within the expression parser
                this.ExprString = oParam.Function;

                foreach (PointDataParamBaseModel oScanObject in oPointDataForm.Params)
                {
                    // IsHistoryLoaded avoids loading the same history twice when several
                    // expressions refer to one param.
                    if (!oScanObject.IsHistoryLoaded && this.ScanExprObject_OpPrevious(oScanObject))
                    {
                        bResult = oScanObject.LoadHistory(oDBConnection);
                        if (!bResult)
                        {
                            break;
                        }
                    }
                }

                if (!bResult)
                {
                    break;
                }
            }

            return bResult;
        }

        protected bool ScanExprObject_History(IExprParsable oObject)
        {
            return base.ScanExprObject_OpPrevious(oObject);
        }
        #endregion

        #region Protected Member Methods

        #endregion
    }
}
