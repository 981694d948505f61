/*
 * Holds a barcode, the point IDs found for it, a FirstAcceptablePoint ID and a rescan flag.
 * IsValid needs at least one point and a non-empty FirstAcceptablePoint.
 */
using System;
using System.Collections.Generic;

namespace TeltaNor.Model
{
    public class BarcodeSearchModel
    {
        public BarcodeSearchModel(string strBarcode = null)
        {
            Barcode = strBarcode ?? string.Empty;
        }
        public void Reset()
        {
            Barcode = string.Empty;
            // Clears the existing list in place, so any reference held to Points sees it empty.
            Points.Clear();
            FirstAcceptablePoint = System.Guid.Empty;
            CanRescan = false;
        }
        public void ResetCanRescan()
        {
            CanRescan = false;
        }

        #region Properties
        public string Barcode { get; set; } = string.Empty;
        public List<System.Guid> Points { get; set; } = new List<System.Guid>();
        public System.Guid FirstAcceptablePoint { get; set; } = System.Guid.Empty;
        public bool CanRescan { get; set; }

        public bool IsValid
        {
            get
            {
                return ((Points.Count > 0) && (System.Guid.Empty != FirstAcceptablePoint));
            }
        }
        #endregion Properties
    }
}
