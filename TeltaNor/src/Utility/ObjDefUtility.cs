/*
 * Defines fixed GUIDs for object kinds and statuses, plus short codes for collection states,
 * extended file types and point note types. Each GUID has a test in two forms. The Guid overload
 * compares values; the string overload compares case-insensitively against the braced B text form,
 * so the string must include braces and hyphens to match. GetObjectName maps an object GUID to a
 * name from the resource strings, and IsObjectWorkTarget groups two of the object kinds.
 */
using System;
using TeltaNor.Resources.RESX;

namespace TeltaNor.Utility
{
    /// <summary>
    /// Every member is static, and the setters are private, so the values are fixed at type
    /// initialization and cannot be changed from outside.
    /// </summary>
    public class ObjDefUtility
    {
        //==========Object Definition GUID==========
        public static Guid ObjectRoute { get; private set; } = Guid.Parse("{833D60D1-428A-40B3-0000-00000000047E}");
        public static Guid ObjectEquipment { get; private set; } = Guid.Parse("{833D60D1-428A-40B3-0000-0000000001C2}");
        public static Guid ObjectComponent { get; private set; } = Guid.Parse("{833D60D1-428A-40B3-0000-0000000000FA}");
        public static Guid ObjectSubcomponent { get; private set; } = Guid.Parse("{833D60D1-428A-40B3-0000-000000000514}");
        public static Guid ObjectPoint { get; private set; } = Guid.Parse("{833D60D1-428A-40B3-0000-00000000041A}");
        /// <summary>
        /// Both sides are upper-cased, so a lower-case braced GUID matches while the same digits
        /// without braces do not. A null argument throws NullReferenceException at ToUpper.
        /// </summary>
        public static bool IsRoute(string strObject)
        {
            if (strObject.ToUpper() != ObjectRoute.ToString("B").ToUpper()) return false;
            else return true;
        }
        /// <summary>
        /// Exact Guid equality with no text formatting involved; GetObjectName uses this overload.
        /// </summary>
        public static bool IsRoute(Guid gObject)
        {
            if (gObject != ObjectRoute) return false;
            else return true;
        }
        /// <summary>
        /// Follows the same braced, case-insensitive rule as IsRoute(string).
        /// </summary>
        public static bool IsEquipment(string strObject)
        {
            if (strObject.ToUpper() != ObjectEquipment.ToString("B").ToUpper()) return false;
            else return true;
        }
        /// <summary>
        /// GetObjectName and IsObjectWorkTarget both call this Guid overload.
        /// </summary>
        public static bool IsEquipment(Guid gObject)
        {
            if (gObject != ObjectEquipment) return false;
            else return true;
        }
        public static bool IsComponent(string strObject)
        {
            if (strObject.ToUpper() != ObjectComponent.ToString("B").ToUpper()) return false;
            else return true;
        }
        public static bool IsComponent(Guid gObject)
        {
            if (gObject != ObjectComponent) return false;
            else return true;
        }
        /// <summary>
        /// Needs the braced B format, like the other string tests.
        /// </summary>
        public static bool IsSubcomponent(string strObject)
        {
            if (strObject.ToUpper() != ObjectSubcomponent.ToString("B").ToUpper()) return false;
            else return true;
        }
        public static bool IsSubcomponent(Guid gObject)
        {
            if (gObject != ObjectSubcomponent) return false;
            else return true;
        }
        public static bool IsPoint(string strObject)
        {
            if (strObject.ToUpper() != ObjectPoint.ToString("B").ToUpper()) return false;
            else return true;
        }
        public static bool IsPoint(Guid gObject)
        {
            if (gObject != ObjectPoint) return false;
            else return true;
        }
        /// <summary>
        /// Each test runs on its own, but the object GUIDs are all different, so at most one branch
        /// assigns a name. A GUID matching none of them returns an empty string.
        /// </summary>
        public static string GetObjectName(Guid oObject)
        {
            string strObjName = string.Empty;

            if (IsRoute(oObject))
            {
                strObjName = TeltaNorRes.IDS_ObjectName_Route;
            }
            if (IsEquipment(oObject))
            {
                strObjName = TeltaNorRes.IDS_ObjectName_Equipment;
            }
            if (IsComponent(oObject))
            {
                strObjName = TeltaNorRes.IDS_ObjectName_Component;
            }
            if (IsSubcomponent(oObject))
            {
                strObjName = TeltaNorRes.IDS_ObjectName_Subcomponent;
            }
            if (IsPoint(oObject))
            {
                strObjName = TeltaNorRes.IDS_ObjectName_Point;
            }
            return strObjName;
        }
        /// <summary>
        /// Only equipment and component GUIDs give true; route, subcomponent, point and any unknown
        /// GUID give false.
        /// </summary>
        public static bool IsObjectWorkTarget(Guid oObject)
        {
            bool bResult = false;

            if (IsEquipment(oObject) || IsComponent(oObject))
            {
                bResult = true;
            }
            return bResult;
        }

        //==========Status Definition GUID==========
        public static Guid StatusNone { get; private set; } = Guid.Parse("{A7F317C9-6A99-4A0F-0000-000000000032}");
        public static Guid StatusUndetermined { get; private set; } = Guid.Parse("{A7F317C9-6A99-4A0F-0000-000000000064}");
        public static Guid StatusNormal { get; private set; } = Guid.Parse("{A7F317C9-6A99-4A0F-0000-000000000096}");
        public static Guid StatusCaution { get; private set; } = Guid.Parse("{A7F317C9-6A99-4A0F-0000-0000000000C8}");
        public static Guid StatusCritical { get; private set; } = Guid.Parse("{A7F317C9-6A99-4A0F-0000-0000000000FA}");
        public static Guid StatusAttention { get; private set; } = Guid.Parse("{A7F317C9-6A99-4A0F-0000-000000000258}");
        /// <summary>
        /// The status tests follow the object tests: the string form needs the braced B format and
        /// ignores case, and the Guid form compares values.
        /// </summary>
        public static bool IsStatusNone(string strObject)
        {
            if (strObject.ToUpper() != StatusNone.ToString("B").ToUpper()) return false;
            else return true;
        }
        /// <summary>
        /// Guid form of the status test, compared by value.
        /// </summary>
        public static bool IsStatusNone(Guid gObject)
        {
            if (gObject != StatusNone) return false;
            else return true;
        }
        public static bool IsStatusUndetermined(string strObject)
        {
            if (strObject.ToUpper() != StatusUndetermined.ToString("B").ToUpper()) return false;
            else return true;
        }
        public static bool IsStatusUndetermined(Guid gObject)
        {
            if (gObject != StatusUndetermined) return false;
            else return true;
        }
        public static bool IsStatusNormal(string strObject)
        {
            if (strObject.ToUpper() != StatusNormal.ToString("B").ToUpper()) return false;
            else return true;
        }
        public static bool IsStatusNormal(Guid gObject)
        {
            if (gObject != StatusNormal) return false;
            else return true;
        }
        public static bool IsStatusCaution(string strObject)
        {
            if (strObject.ToUpper() != StatusCaution.ToString("B").ToUpper()) return false;
            else return true;
        }
        public static bool IsStatusCaution(Guid gObject)
        {
            if (gObject != StatusCaution) return false;
            else return true;
        }
        public static bool IsStatusCritical(string strObject)
        {
            if (strObject.ToUpper() != StatusCritical.ToString("B").ToUpper()) return false;
            else return true;
        }
        public static bool IsStatusCritical(Guid gObject)
        {
            if (gObject != StatusCritical) return false;
            else return true;
        }
        public static bool IsStatusAttention(string strObject)
        {
            if (strObject.ToUpper() != StatusAttention.ToString("B").ToUpper()) return false;
            else return true;
        }
        public static bool IsStatusAttention(Guid gObject)
        {
            if (gObject != StatusAttention) return false;
            else return true;
        }

        //==========Collection State Definition==========
        public static short CollectionStateNotDone { get; private set; } = 0;
        /// <summary>
        /// Collection states are plain short codes from 0 to 3, so a stored value outside them
        /// matches none of the tests below.
        /// </summary>
        public static short CollectionStateCompleted { get; private set; } = 1;
        public static short CollectionStateSkipped { get; private set; } = 2;
        public static short CollectionStateIncompleted { get; private set; } = 3;

        /// <summary>
        /// Compares by value; for example, a state of 1 fails this test and passes
        /// IsCollectionStateCompleted.
        /// </summary>
        public static bool IsCollectionStateNotDone(short nCollectionState)
        {
            if (nCollectionState != CollectionStateNotDone) return false;
            else return true;
        }
        public static bool IsCollectionStateCompleted(short nCollectionState)
        {
            if (nCollectionState != CollectionStateCompleted) return false;
            else return true;
        }
        public static bool IsCollectionStateSkipped(short nCollectionState)
        {
            if (nCollectionState != CollectionStateSkipped) return false;
            else return true;
        }
        /// <summary>
        /// Code 3 is the last defined state; there is no range check beyond these four tests.
        /// </summary>
        public static bool IsCollectionStateIncompleted(short nCollectionState)
        {
            if (nCollectionState != CollectionStateIncompleted) return false;
            else return true;
        }

        //==========Binary Extended File Type Definition==========
        public static short ExtFileType_RegularDocument { get; private set; } = 0;
        /// <summary>
        /// File type codes have no test methods here, so callers compare against these properties
        /// directly.
        /// </summary>
        public static short ExtFileType_RegularImage { get; private set; } = 1;
        public static short ExtFileType_ThermoImage_Flir { get; private set; } = 2;
        public static short ExtFileType_ThermoImage_Fluke { get; private set; } = 3;

        //==========Point Note Type Definition==========
        public static short PointNote_Instruction { get; private set; } = 0;
        /// <summary>
        /// Note type codes likewise have no helper tests; 0 and 1 are the only defined values.
        /// </summary>
        public static short PointNote_Alert { get; private set; } = 1;
    }
}
