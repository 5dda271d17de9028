/*
 * Contract for filling an engine's PDU list; the ref parameter lets the provider substitute a new
 * list.
 */
namespace IXVEVO.PDUObjects.CSI
{
    using System.Collections.Generic;

    using IXVEVO.CommonTools.CSI;
    using IXVEVO.CommonTypes.CSI;
    using IXVEVO.InstallConfig.CSI;

    public interface IPDUProvider
    {
        ReturnStatusType ResolveAll(PDUEngine pduEngine, ref List<PDU> pduList);
    }
}
