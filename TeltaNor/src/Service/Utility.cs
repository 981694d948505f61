/*
 * Helpers shared by the record classes: converting between raw byte arrays and float arrays,
 * binding parameters that may be null, and fixed database version numbers. The version classes
 * return constants, and GetSupportedDBVersion combines VersionDBInspectMT.Major with a fixed
 * second value.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using Microsoft.Data.Sqlite;
using Xamarin.Forms;

namespace TeltaNor.Service
{
    /// <summary>
    /// 
    /// </summary>
    class Utility
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static float[] ObjectToFloatArray(object obj)
        {
            // A null input gives a null output without entering the try block.
            if (obj == null)
            {
                return null;
            }
            float[] fArray = null;
            try
            {
                // Any object that is not a byte array yields null, because fArray is then never
                // assigned.
                byte[] bArray = obj as byte[];
                if (bArray != null)
                {
                    // The length is truncated to whole floats, so 8 bytes give 2 floats. However,
                    // 10 bytes also give 2 floats, and copying all 10 bytes into that 8-byte
                    // destination makes BlockCopy throw, which the catch turns into null.
                    fArray = new float[bArray.Length / 4];
                    // BlockCopy copies raw bytes, so the floats are read in the machine's native
                    // byte order.
                    Buffer.BlockCopy(bArray, 0, fArray, 0, bArray.Length);
                }
            }
            catch(Exception ex)
            {
                string strLog = ex.Message;
                // A failed conversion returns null rather than a partial array, and the message is
                // kept only in a local variable.
                fArray = null;
            }
            return fArray;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="fArray"></param>
        /// <returns></returns>
        public static byte[] FloatArrayToByteArray(float[] fArray)
        {
            if (fArray == null)
            {
                return null;
            }
            byte[] bArray = null;
            try
            {
                // Each float takes 4 bytes, so 3 floats give a 12-byte array, the inverse of
                // ObjectToFloatArray.
                bArray = new byte[fArray.Length * 4];
                Buffer.BlockCopy(fArray, 0, bArray, 0, bArray.Length);     
            }
            catch (Exception ex)
            {
                string strLog = ex.Message;
                bArray = null;
            }
            return bArray;
        }

        /// <summary></summary>
        /// <param name="oCommand"></param>
        /// <param name="strName"></param>
        /// <param name="oValue"></param>
        public static void AddNullableParameter(SqliteCommand oCommand, String strName, Object oValue)
        {
            // A null argument is replaced by DBNull.Value so the parameter binds SQL NULL, which
            // is how every nullable model field in RecWorkReq reaches the database.
            if (oValue == null)
            {
                oCommand.Parameters.AddWithValue(strName, DBNull.Value).IsNullable = true;
            }
            else
            {
                oCommand.Parameters.AddWithValue(strName, oValue).IsNullable = true;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public static int[] GetSupportedDBVersion()
        {
            // The first entry follows VersionDBInspectMT.Major, so changing that property changes
            // this result too, while the second entry is fixed.
            return new int[] { VersionDBInspectMT.Major, 108 };
        }
    }

    /// <summary>   
    /// 
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Explicit)]
    public class DataUnion
    {
        /// <summary>
        /// 
        /// </summary>
        [FieldOffset(0)] public byte[]  byteBuffer;
        /// <summary>
        /// 
        /// </summary>
        [FieldOffset(0)] public float[] floatBuffer;
        /// <summary>
        /// 
        /// </summary>
        [FieldOffset(0)] public short[] shortBuffer;

        /// <summary>
        /// All three fields sit at offset 0 and so share one storage slot, which means assigning
        /// byteBuffer also makes floatBuffer and shortBuffer refer to that same array object.
        /// </summary>
        private float[] GetFloat()
        {
            return this.floatBuffer;
        }
    }

    /// <summary>
    /// 
    /// </summary>
    class VersionDBInspectMT
    {
        /// <summary>
        /// 
        /// </summary>
        public static int Major
        {
            get
            {
                return 109;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static bool IsCurrent(int i)
        {
            // True only when i equals Major, currently 109.
            return (i == VersionDBInspectMT.Major);
        }
    }

    /// <summary>
    /// 
    /// </summary>
    class VersionDBMaintelligence
    {
        /// <summary>   
        /// 
        /// </summary>
        public static int Major
        {
            get
            {
                // Both version values are constants, so every call returns the same numbers.
                return 1300;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public static int Minor
        {
            get
            {
                return 1;
            }
        }
    }
}
