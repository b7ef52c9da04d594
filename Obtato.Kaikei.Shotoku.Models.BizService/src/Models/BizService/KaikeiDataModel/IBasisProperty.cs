/*
 * Read-only lookups that map adapter-level kamoku groups, view types and shinkoku kinds to basis
 * groups, default kessansho ids, masks and view names.
 */
using System.Collections.Generic;
using AdapterDef = Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonDef;
using AdapterRec = Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonRec;

namespace Obtato.Kaikei.Shotoku.Models.BizService.KaikeiDataModel
{
    public interface IBasisProperty
    {
        Dictionary<BasisProperty.BasisKamokuGroup, BasisProperty.BasisKmkGroupDetail> DefaultKessanshoItemAssignInfo { get; }
        BasisProperty.BasisKamokuGroup GetBasisKamokuGroup(AdapterRec.KamokuGroup kamokuGroup);
        /// <summary>
        /// The id depends on both inputs, so the same basis group can give different ids for
        /// different shinkoku kinds.
        /// </summary>
        int GetDefaultKessanhoId(BasisProperty.BasisKamokuGroup bkg, AdapterDef.ShinkokuKind shinkokuKind);
        Dictionary<AdapterDef.KamokuViewType, AdapterDef.KamokuMask> KamokuMaskInfo { get; }
        Dictionary<AdapterDef.KamokuViewType, string> KamokuViewName { get; }
        /// <summary>
        /// csGroup is a plain int, and the result lists the group details for it.
        /// </summary>
        List<BasisProperty.BasisKmkGroupDetail> GetKamokuGroup(int csGroup);
    }
}
