/*
 * Builds batch cancel requests and sends each through a call on the LSControllerEQ obtained from
 * GContext, returning that call's output unchanged. The three advice-level methods add one request
 * row per distinct AdviseId, keeping the first occurrence. The two instruction-level methods set
 * AdviseFlag to '1' and add one row per item, taking InsId from AdviseCache with an empty cancel
 * reason. An empty input still sends a request with no rows.
 */
using System.Collections.Generic;
using BRITEREX.Service.EQ;
using BRITEREX.GlobalContext;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class PackageAdviseDetailService
    {
        #region 撤销

        /// <summary>
        /// Each AdviseId is written into the row's EntrustSerialNo. The seen-list check drops
        /// repeats, so rows with ids A, A and B send two rows.
        /// </summary>
        public LSOUTPUT_沪深公共_按委托序号撤单 AdviseCancelByEntrust(List<PackageAdviseDetailModel> dataList)
        {
            var paramIn = new LSINPUT_沪深公共_按委托序号撤单();

            List<PackageAdviseDetailModel> list = new List<PackageAdviseDetailModel>();
            foreach (var tempData in dataList)
            {
                if (!list.Exists(temp => (temp.AdviseId == tempData.AdviseId)))
                {
                    //撤单
                    var item = new qypub_osecupubserialno();
                    item.EntrustSerialNo = tempData.AdviseId;
                    paramIn.QypubOsecupubserialno.Add(item);
                    list.Add(tempData);
                }
            }

            return BRITEREX.GlobalContext.GContext.Get<LSControllerEQ>().LS_沪深公共_按委托序号撤单.Call(paramIn);
        }

        /// <summary>
        /// Same de-duplication as AdviseCancelByEntrust, but the id goes into the AdviseId field of
        /// an advice-cancel row.
        /// </summary>
        public LSOUTPUT_沪深公共_按投资建议序号撤销 HsAdviseCancelByEntrust(List<PackageAdviseDetailModel> dataList)
        {
            var paramIn = new LSINPUT_沪深公共_按投资建议序号撤销();

            List<PackageAdviseDetailModel> list = new List<PackageAdviseDetailModel>();
            foreach (var tempData in dataList)
            {
                if (!list.Exists(temp => (temp.AdviseId == tempData.AdviseId)))
                {
                    //撤单
                    var item = new qypub_advisecancel_in();
                    item.AdviseId = tempData.AdviseId;
                    paramIn.QypubAdvisecancelIn.Add(item);
                    list.Add(tempData);
                }
            }

            return BRITEREX.GlobalContext.GContext.Get<LSControllerEQ>().LS_沪深公共_按投资建议序号撤销.Call(paramIn);
        }

        /// <summary>
        /// Hong Kong Connect counterpart of HsAdviseCancelByEntrust, with the same row type and
        /// de-duplication.
        /// </summary>
        public LSOUTPUT_港股通投资建议_港股通投资建议撤销 HsAdviseCancelByEntrustHKT(List<PackageAdviseDetailModel> dataList)
        {
            var paramIn = new LSINPUT_港股通投资建议_港股通投资建议撤销();

            List<PackageAdviseDetailModel> list = new List<PackageAdviseDetailModel>();
            foreach (var tempData in dataList)
            {
                if (!list.Exists(temp => (temp.AdviseId == tempData.AdviseId)))
                {
                    //撤单
                    var item = new qypub_advisecancel_in();
                    item.AdviseId = tempData.AdviseId;
                    paramIn.QypubAdvisecancelIn.Add(item);
                    list.Add(tempData);
                }
            }

            return BRITEREX.GlobalContext.GContext.Get<LSControllerEQ>().LS_港股通投资建议_港股通投资建议撤销.Call(paramIn);
        }

        /// <summary>
        /// Unlike the advice-level methods there is no de-duplication, so a repeated InsId is sent
        /// once per occurrence. Each item must have a non-null AdviseCache.
        /// </summary>
        public LSOUTPUT_沪深公共_沪深竞价指令批量撤销 AdviseCancelByIns(List<IPackageAdviseModel> args, bool isadvice)
        {
            var paramIn = new LSINPUT_沪深公共_沪深竞价指令批量撤销();
            paramIn.AdviseFlag = '1';
            foreach (var cache in args)
            {
                var item = new zlpub_oinscancelbatch();
                item.InsId = cache.AdviseCache.InsId;
                item.CancelReason = "";
                paramIn.ZlpubOinscancelbatch.Add(item);
            }

            return BRITEREX.GlobalContext.GContext.Get<LSControllerEQ>().LS_沪深公共_沪深竞价指令批量撤销.Call(paramIn);

        }

        

        /// <summary>
        /// Hong Kong Connect counterpart of AdviseCancelByIns, built the same way row for row.
        /// </summary>
        public LSOUTPUT_港股通指令_港股通指令批量撤销 AdviseCancelByInsHKT(List<IPackageAdviseModel> args, bool isadvice)
        {
            var paramIn = new LSINPUT_港股通指令_港股通指令批量撤销();
            paramIn.AdviseFlag = '1';
            foreach (var cache in args)
            {
                var item = new zlpub_oinscancelbatch();
                item.InsId = cache.AdviseCache.InsId;
                item.CancelReason = "";
                paramIn.ZlpubOinscancelbatch.Add(item);
            }

            return BRITEREX.GlobalContext.GContext.Get<LSControllerEQ>().LS_港股通指令_港股通指令批量撤销.Call(paramIn);

        }

        #endregion

    }
}
