/*
 * Identifies one reading by PK, history flag and collection time; the defaults Guid.Empty and
 * DateTime.MinValue mean there is no stored reading, which the image model treats as nothing to
 * load or save.
 */
using System;

namespace TeltaNor.Model
{
    public class PointDataReadingModel
    {
        public Guid PK { get; set; } = Guid.Empty;
        public bool IsHistory { get; set; }

        public DateTime Collected { get; set; } = DateTime.MinValue;
        public PointDataReadingModel()
        {
        }

        public PointDataReadingModel(Guid gPK, bool bIsHistory, DateTime dtCollected)
        {   
            PK = gPK;
            IsHistory = bIsHistory;
            Collected = dtCollected;
        }
    }
}
