/*
 * Wraps the publish-page web service so callers get local model types instead of service proxy
 * types. The proxy is made on the first call, configured once through the owning module's
 * SetUriAndCookies, and then reused. Every result passes through the LocalRemote converter.
 * GetSolutionData_Publish also unzips the returned byte payload into a publish data container and
 * turns any failure into a result kind instead of throwing.
 */
using System;
using TorsaRen.Extend;
using SVCS = Evrinia.SimpleVC.WSAdapter.SimpleVC4SlnPublishRef;
using SM = Evrinia.SimpleVC.Model;
using SF = TorsaRen.Framework;

namespace Evrinia.SimpleVC.WSAdapter
{
    /// <summary>
    /// SimpleVC4SlnPublish适配：公开页专用接口
    /// </summary>
    public class SimpleVC4SlnPublishAdapter
    {
        /// <summary>
        /// 获取或设置本直接模块
        /// </summary>
        private WSAdapterImpl ThisModule { get; set; }

        /// <summary>
        /// The converter is created here, but the service proxy waits for the first GetSvc call.
        /// </summary>
        internal SimpleVC4SlnPublishAdapter(WSAdapterImpl thisModule)
        {
            ThisModule = thisModule;
            LocalRemote = new TorsaRen.Framework.WSModelConvert.WSModelConverterImpl();
        }

        /// <summary>
        /// 获取或设置本地端与远程端实体转换器
        /// </summary>
        protected SF::WSModelConvert.IWSModelConverter LocalRemote { get; private set; }

        SVCS::SimpleVC4SlnPublishSvc svc;

        /// <summary>
        /// The proxy is created only while svc is null, so SetUriAndCookies runs once per adapter
        /// and later calls share those settings.
        /// </summary>
        private SVCS::SimpleVC4SlnPublishSvc GetSvc()
        {
            if (svc == null)
            {
                svc = new SVCS::SimpleVC4SlnPublishSvc();
                ThisModule.SetUriAndCookies(svc);
            }

            return svc;
        }

        /// <summary>
        /// 根据解决方案Id, 获取解决方案课时定义概要。
        /// 若是访问被拒绝或者出现异常，都返回null。
        /// </summary>
        /// <param name="solutionId">方案Id</param>
        /// <returns></returns>
        public SM::EnService GetService_View(Int64 solutionId)
        {
            // The proxy EnService is passed straight to the converter, which maps it onto the
            // model EnService.
            SVCS::EnService e = GetSvc().GetService_View(solutionId);
            return LocalRemote.Convert<SVCS::EnService, SM::EnService>(e);
        }

        /// <summary>
        /// 根据发布Key，获取方案课程封包
        /// 返回值：
        ///     Key=Value1: 成功，数据包有效
        ///     Key=Value2: 其他错误
        /// </summary>
        /// <param name="solutionId">方案Id</param>
        /// <param name="publishKey">客户端Key</param>
        /// <param name="tempKey">方案生成缓存key</param>
        /// <param name="isRefreshBuf">更新缓存时，设为true:强制输出一个新的缓存Key(会重新扫描素材:注意：会消耗资源)</param>
        /// <returns></returns>
        public KeyValue<SM::VcWebPublishResultKind, SM::DataContainerSln_Publish> GetSolutionData_Publish(Int64 solutionId, string publishKey, string tempKey, bool isRefreshBuf)
        {
            SVCS::KeyValueOfVcWebPublishResultKindArrayOfByte e = null;
            SVCS::KeyValueOfVcWebPublishResultKindArrayOfByte r;
            try
            {
                 // Any exception from here on lands in the catch and is reported as
                 // NetworkIsDisable with null data; this includes a null r, whose Key is read
                 // below, and a failure while unzipping.
                 r = GetSvc().GetSolutionDataStream_Publish(solutionId, publishKey, tempKey, isRefreshBuf);
                if (r.Key == SVCS::VcWebPublishResultKind.IsEnabled)
                {
                    // The as cast yields null if the unzipped object is not a
                    // DataContainerSln_Publish, so IsEnabled can still come back with null data.
                    SM::DataContainerSln_Publish data = ExGZip.DeserializeObject(r.Value) as SM::DataContainerSln_Publish;
                    return new KeyValue<SM::VcWebPublishResultKind, SM::DataContainerSln_Publish>(SM::VcWebPublishResultKind.IsEnabled, data);
                }
                else
                {
                    // For any other kind only the key is copied, so e carries the remote kind with
                    // no payload into the check below.
                    e = new SVCS::KeyValueOfVcWebPublishResultKindArrayOfByte();
                    e.Key = r.Key;
                }

            }
            catch
            {
                return new KeyValue<SM::VcWebPublishResultKind, SM::DataContainerSln_Publish>(SM::VcWebPublishResultKind.NetworkIsDisable, null);
            }

            // Here the remote kind is mapped onto the local VcWebPublishResultKind through
            // ConvertEnum and paired with null data.
            if (e.Value == null || e.Key != SVCS.VcWebPublishResultKind.IsEnabled)
                return new KeyValue<SM::VcWebPublishResultKind, SM::DataContainerSln_Publish>(this.LocalRemote.ConvertEnum<SVCS.VcWebPublishResultKind, SM.VcWebPublishResultKind>(e.Key), null);

            else
            {
                return this.LocalRemote.Convert<SVCS.KeyValueOfVcWebPublishResultKindArrayOfByte, KeyValue<SM::VcWebPublishResultKind, SM::DataContainerSln_Publish>>(e);
            }

        }

    }

}
