/*
 * Links a parameter to a route record with a type, a sequence and a modifiable flag, plus one
 * optional default for each value kind and a function string.
 */
using System;

namespace TeltaNor.Model
{
    public class tblRoute_ParamModel
    {
        public Guid gPK;
        public Guid gRoute;
        public Guid gParam;
        public short nParamType;
        public short nSequence;
        public bool bModifiable;
        public float? fDefault;
        public string szDefault;
        public DateTime? dtDefault;
        public DateTime? datDefault;
        public Guid? gSelectionOption;
        public string szFunction;
    }
}
