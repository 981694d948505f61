/*
 * Base for a single value under a parent point-data node. It takes its Point from the parent,
 * keeps its key through the subclass's GetPK and SetPK, and routes writes through a
 * validate-then-set pair that subclasses override. A value has no alarm status of its own:
 * updating it computes nothing locally and, when asked to propagate, passes the update up to its
 * parent. Setting from a default works only if a subclass overrides DoSetValueFromDefault, after
 * which the owning Point recalculates its collection state.
 */
using TeltaNor.Utility;
using Newtonsoft.Json;
using System;

namespace TeltaNor.Model
{
    public abstract class PointDataValueBaseModel : PointDataBaseModel
    {
        public string Name { get;  set; } = string.Empty;

        protected string ExprName { get;  set; } = string.Empty;

        public PointDataValueBaseModel(PointDataBaseModel oParent, Guid gPK, string strName, 
                                       bool bAlarmActive = false, bool bIsReadOnly = false) {   
                       
            Parent = oParent;
            // Assigning PK calls the subclass's SetPK before the subclass constructor body runs,
            // so that override must not depend on fields the subclass constructor sets.
            PK = gPK;
            Name = strName;
            // oParent must not be null, because its Point is read here.
            Point = oParent.Point;

            IsAlarmActive = bAlarmActive;
            IsReadOnly = bIsReadOnly;
        }

        public PointDataValueBaseModel(PointDataBaseModel oParent, 
                                       bool bAlarmActive = false, bool bIsReadOnly = false) {   
                       
            Parent = oParent;
            Point = oParent.Point;

            IsAlarmActive = bAlarmActive;
            IsReadOnly = bIsReadOnly;
        }


        /// <summary>
        /// No storage here: the key lives wherever the subclass's GetPK and SetPK keep it.
        /// </summary>
        public Guid PK { get { return GetPK(); } set { SetPK(value); } }

        public PointDataBaseModel Parent { get; protected set; }

        public abstract Guid GetPK();
       
        public abstract void SetPK(Guid oValue);

        /// <summary>
        /// A value rejected by DoValidateSetValue is never stored, and the caller gets an
        /// ArgumentException carrying ValidationErrorMsg. The base check accepts every value.
        /// </summary>
        public virtual void SetValue(object? oValue)
        {
            if (DoValidateSetValue(oValue))
            {
                DoSetValue(oValue);
            }
            else
                throw new ArgumentException(ValidationErrorMsg);
        }

        public abstract object? GetValue();
      
        public virtual bool IsNullValue() { return GetValue() == null; }

        public override string ToString()
        {
            return string.Empty;
        }

        public virtual object? GetDefaultValue() { return null; }

        public virtual bool IsNullDefaultValue() { return GetDefaultValue() == null; }
        public virtual void SetValueFromDefault(object? oValue)
        {
            // Without an override this throws NotSupportedException, and the Point update below is
            // then skipped.
            DoSetValueFromDefault(oValue);
            Point.UpdateCollectionState();
        }
        protected virtual void DoSetValueFromDefault(object? oValue)
        {
            throw new NotSupportedException();
        }
        public virtual bool Validate(object? oValue)
        {
            return true;
        }

        protected virtual bool DoValidateSetValue(object? oValue)
        {
            return true;
        }

        protected abstract void DoSetValue(object? oValue);

        public override Guid GetAlarmStatus()
        {
            return ObjDefUtility.StatusNone;
        }

        protected override void SetAlarmStatus(Guid gStatus)
        {
            throw new NotSupportedException();
        }

        public override void CalculateAlarmStatus()
        {
            // no status
        }

        /// <summary>
        /// Value nodes carry no status, so the only effect is passing the update to the parent when
        /// bPropagate is true.
        /// </summary>
        public override void UpdateAlarmStatus(bool bPropagate = false)
        {
            CalculateAlarmStatus();
            if (bPropagate == true)
            {
                Parent?.UpdateAlarmStatus(bPropagate);
            }
        }
    }
}
