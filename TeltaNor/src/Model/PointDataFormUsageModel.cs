/*
 * Tracks a bin balance with four float params in database order: in-bin, removed, added and
 * out-bin. After the shared load, it loads the out-bin history, seeds in-bin from the previous
 * out-bin value and locks both bins against editing. From then on it keeps out-bin equal to in-bin
 * minus removed plus added.
 */
using TeltaNor.Service;
using System;

namespace TeltaNor.Model
{
    public class PointDataFormUsageModel : PointDataFormBaseModel
    {
        public PointDataFormUsageModel(PointModel oPoint) : base(oPoint, PointDataDefs.EnumFormType.eUsageValue, true)
        {
        }

        public PointDataParamFloatModel InBin { get; private set; }
        public PointDataParamFloatModel Removed { get; private set; }
        public PointDataParamFloatModel Added { get; private set; }
        public PointDataParamFloatModel OutBin { get; private set; }

        protected override bool DoLoad(DBConnection oDBConnection)
        {
            bool bResult = false;

            if (base.DoLoad(oDBConnection))
            {
                // Any other param count, a non-float param or a failed history load makes DoLoad
                // return false and leaves the four properties unset.
                if (this.Params.Count == 4)
                {
                    PointDataParamFloatModel oInBin = this.Params[0] as PointDataParamFloatModel;
                    if (oInBin != null)
                    {
                        PointDataParamFloatModel oRemoved = this.Params[1] as PointDataParamFloatModel;
                        if (oRemoved != null)
                        {
                            PointDataParamFloatModel oAdded = this.Params[2] as PointDataParamFloatModel;
                            if (oAdded != null)
                            {
                                PointDataParamFloatModel oOutBin = this.Params[3] as PointDataParamFloatModel;
                                if (oOutBin != null && oOutBin.LoadHistory(oDBConnection))
                                {
                                    InBin = oInBin;
                                    Removed = oRemoved;
                                    Added = oAdded;
                                    OutBin = oOutBin;

                                    // disable editing of the in bin and out bin params
                                    InBin.IsReadOnly = true;
                                    OutBin.IsReadOnly = true;

                                    // clear the functions of the params
                                    InBin.Function = string.Empty;
                                    Removed.Function = string.Empty;
                                    Added.Function = string.Empty;
                                    OutBin.Function = string.Empty;

                                    // Takes the second out-bin value when more than one exists, so
                                    // the prior out-bin becomes the new in-bin. With a single
                                    // value, in-bin starts at 0.0.
                                    InBin.SetValue(OutBin.Values.Count > 1 ? OutBin.Values[1].GetValue() ?? 0.0 : 0.0);

                                    Update();

                                    bResult = true;
                                }
                            }
                        }
                    }
                }
            }
            
            return bResult;
        }

        public override void Update()
        {
            // Example: in-bin 50, removed 12 and added 20 give out-bin 58. A missing value counts
            // as 0.
            this.OutBin.SetValue(Convert.ToSingle(InBin.GetValue() ?? 0.0) - Convert.ToSingle(Removed.GetValue() ?? 0.0) + Convert.ToSingle(Added.GetValue() ?? 0.0));
            this.OutBin.UpdateAlarmStatus();
            UpdateAlarmStatus();
        }

        public override void Reset(bool bUseDefaults = false)
        {
            // Only the user-entered amounts are cleared, so after Update the out-bin equals the
            // in-bin again.
            Removed.SetValue(0.0);
            Added.SetValue(0.0);
            Update();

            UpdateAlarmStatus();
        }

        /// <summary>
        /// Always succeeds, so a validated Save never records an error for this form.
        /// </summary>
        public override bool Validate()
        {
            return true;
        }

        protected override string GetValidationErrorMsg()
        {
            return string.Empty;
        }
    }
}
