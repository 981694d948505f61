/*
 * Turns a two-param meter form into Current, Previous and Change. After the shared load, it loads
 * Current's history, derives Previous from the prior value and inserts it between the two, then
 * keeps Change equal to Current minus Previous. Only Current and Change are saved; Previous exists
 * in memory only.
 */
using TeltaNor.Service;
using System;

namespace TeltaNor.Model
{
    public class PointDataFormMeterModel : PointDataFormBaseModel
    {
        public PointDataFormMeterModel(PointModel oPoint) : base(oPoint, PointDataDefs.EnumFormType.eMeterValue, true)
        {
        }

        public PointDataParamFloatModel Current { get; private set; }
        public PointDataParamFloatModel Previous { get; private set; }
        public PointDataParamFloatModel Change { get; private set; }

        /// <summary>
        /// Any other param count, a non-float param or a failed history load returns false and
        /// leaves Current, Previous and Change unset.
        /// </summary>
        protected override bool DoLoad(DBConnection oDBConnection)
        {
            bool bResult = false;

            if (base.DoLoad(oDBConnection))
            {
                if (this.Params.Count == 2)
                {
                    PointDataParamFloatModel oCurrent = this.Params[0] as PointDataParamFloatModel;
                    if (oCurrent != null && oCurrent.LoadHistory(oDBConnection))
                    {
                        PointDataParamFloatModel oChange = this.Params[1] as PointDataParamFloatModel;
                        if (oChange != null)
                        {
                            Current = oCurrent;
                            Change = oChange;

                            // create a value if non exists
                            if (Current.IsNullValue())
                            {
                                Current.SetValue(0.0);
                            }

                            // disable editing of the change param
                            Change.IsReadOnly = true;

                            // clear the functions of the params
                            Current.Function = string.Empty;
                            Change.Function = string.Empty;

                            // create the previous value and insert into the array of parameters
                            this.Previous = new PointDataParamFloatModel(this, oCurrent.PK, this.Readings, "Previous Value", oCurrent.Unit, oCurrent.DecPlaces, oCurrent.LowRange, oCurrent.HighRange, oCurrent.AlarmType, oCurrent.LowAlarmCritical, oCurrent.LowAlarmCaution, oCurrent.HighAlarmCaution, oCurrent.HighAlarmCritical, oCurrent.DefaultValue, oCurrent.Function, oCurrent.Sequence, false, true);
                            var reading = new PointDataParamReadingFloatModel(this, this.Readings[0], false, true);

                            reading.Values.Add(new PointDataParamReadingDataFloatModel(reading, false, true));
                            this.Previous.Values.Add(reading);

                            // check if this is the first reading
                            this.Previous.SetValue(Current.Values.Count > 1 ? Current.Values[1].GetValue() ?? 0.0 : 0.0);
                                                        
                            // After the insert the order is Current, Previous, Change.
                            this.Params.Insert(1, this.Previous);

                            Update();

                            bResult = true;
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Previous is left out because it is rebuilt from Current's history on each load.
        /// </summary>
        protected override bool DoSave(DBConnection oDBConnection, bool bValidate = true)
        {
            // only save the Current and Change values
            return Current.Save(oDBConnection, bValidate) && Change.Save(oDBConnection, bValidate);
        }

        public override void Update()
        {
            // Example: Current 1250.5 and Previous 1200 give Change 50.5. A missing value counts
            // as 0, and both operands are converted to float before subtracting.
            this.Change.SetValue(Convert.ToSingle(Current.GetValue() ?? 0.0) - Convert.ToSingle(Previous.GetValue() ?? 0.0));
            this.Change.UpdateAlarmStatus();
            UpdateAlarmStatus();
        }

        public override void Reset(bool bUseDefaults = false)
        {
            // Zeroing Current makes Change the negative of Previous after Update; for example,
            // Previous 1200 gives Change -1200.
            Current.SetValue(0.0);
            Update();

            UpdateAlarmStatus();
        }

        /// <summary>
        /// Always succeeds, so a validated Save never records an error for this form.
        /// </summary>
        public override bool Validate()
        {
            bool bResult = true;
            
            return bResult;
        }

        protected override string GetValidationErrorMsg()
        {
            return string.Empty;
        }
    }
}
