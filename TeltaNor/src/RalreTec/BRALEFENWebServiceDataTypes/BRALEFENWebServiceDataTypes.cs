/*
 * Plain data-transfer classes that Json.NET maps to and from JSON. Each class is marked opt-in, so
 * only properties with a JsonProperty attribute are read or written. Each attribute's PropertyName
 * sets the JSON key, which differs from the C# property name. The classes hold no logic and share
 * no state; they only carry Guid, string, bool and int values.
 */
using System;
using Newtonsoft.Json;

namespace RalreTec.BRALEFENWebServiceDataTypes
{
    /// <summary>
    /// This class uses upper-case JSON keys, unlike the other classes here.
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class InfoBoardPointRoute
    {
        /// <summary>
        /// The JSON key "PK" fills the C# property gPK, while the other classes map the JSON key
        /// "gPK" to a property named PK.
        /// </summary>
        [JsonProperty(PropertyName = "PK")]
        public Guid gPK { get; set; }
        [JsonProperty(PropertyName = "ROUTE_ID")]
        public string RouteID { get; set; }
        [JsonProperty(PropertyName = "ROUTE_DESC")]
        public string RouteDescription { get; set; }
        [JsonProperty(PropertyName = "ROUTEGROUP_ID")]
        public string RouteGroupID { get; set; }
        [JsonProperty(PropertyName = "RESPONSIBILITY")]
        public string Responsibility { get; set; }
        [JsonProperty(PropertyName = "TYPE")]
        public string Type { get; set; }
    }

    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class TblRouteGroup
    {
        [JsonProperty(PropertyName = "gPK")]
        public Guid PK { get; set; }
        
        [JsonProperty(PropertyName = "szID")]
        public string ID { get; set; }
    
        [JsonProperty(PropertyName = "szDescription")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "bAllowImpUpdate")]
        public bool AllowImpUpdate { get; set; }
    
        [JsonProperty(PropertyName = "bPreventChange")]
        public bool PreventChange { get; set; }

        /// <summary>
        /// The row version travels as a string, so this class neither decodes nor compares it and
        /// keeps whatever text the JSON holds.
        /// </summary>
        [JsonProperty(PropertyName = "rvVersion")]
        public string RowVersion { get; set; }
    }
    
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class TblListRouteResponsibility
    {
        [JsonProperty(PropertyName = "gPK")]
        public Guid PK { get; set; }

        [JsonProperty(PropertyName = "nSequence")]
        public int Sequence { get; set; }

        [JsonProperty(PropertyName = "szID")]
        public string ID { get; set; }

        [JsonProperty(PropertyName = "szDescription")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "rvVersion")]
        public string RowVersion { get; set; }
    }

    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class PointRoute
    {
        [JsonProperty(PropertyName = "gPK")]
        public Guid PK { get; set; }

        [JsonProperty(PropertyName = "szID")]
        public string ID { get; set; }

        [JsonProperty(PropertyName = "szDescription")]
        public string Description { get; set; }

        /// <summary>
        /// Both links are plain Guid values rather than nested objects, so the JSON carries only
        /// identifiers for them.
        /// </summary>
        [JsonProperty(PropertyName = "gRouteGroup")]
        public Guid RouteGroup { get; set; }

        [JsonProperty(PropertyName = "gRouteResponsibility")]
        public Guid RouteResponsibility { get; set; }
    }

    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class MobileUserAcct
    {
        [JsonProperty(PropertyName = "gPK")]
        public Guid PK { get; set; }

        [JsonProperty(PropertyName = "szSID")]
        public string SID { get; set; }

        [JsonProperty(PropertyName = "szUserName")]
        public string UserName { get; set; }
    
        /// <summary>
        /// The PIN is held as a string, so any leading zeros survive serialization.
        /// </summary>
        [JsonProperty(PropertyName = "szPin")]
        public string Pin { get; set; }

        [JsonProperty(PropertyName = "bMobileAdmin")]
        public bool MobileAdmin { get; set; }
    }

    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class UserDatabase
    {
        [JsonProperty(PropertyName = "gPK")]
        public Guid PK { get; set; }

        [JsonProperty(PropertyName = "szName")]
        public string DatabaseName { get; set; }
    }
}
