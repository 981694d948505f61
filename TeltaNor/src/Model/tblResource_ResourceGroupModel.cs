/*
 * Links a resource to a resource group by Guid, with a sequence number.
 */
using System;

namespace TeltaNor.Model
{
    public class tblResource_ResourceGroupModel
    {
        public Guid gPK;
        public Guid gResource;
        public Guid gResourceGroup;
        public short nSequence;
    }
}
