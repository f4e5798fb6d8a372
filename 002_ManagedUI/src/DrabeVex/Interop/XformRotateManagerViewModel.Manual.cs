using ManagedUI.Interop;


namespace DrabeVex.Interop
{
    public partial class XformRotateManagerViewModel : ViewModelBase3
    {
        #region 用于商议XformRotateManager平移对话框的相关枚举

        /// <summary>
        /// 阵列平移操作的差值方式
        /// </summary>
        public enum TranslateDistanceMethod
        {
            /// <summary>
            /// 按副本之间的距离，阵列平移方向上不必均匀分布
            /// </summary>
            BetweenEachCopy,

            /// <summary>
            /// 按副本数量进行平均，阵列平移方向上的距离均匀分布
            /// </summary>
            AcrossAllCopies,
        }

        /// <summary>
        /// 定义阵列对象的方向
        /// </summary>
        public enum InstancesOrientation
        {
            /// <summary>
            /// 阵列对象的方向跟随路径角度
            /// </summary>
            Rotate,

            /// <summary>
            /// 阵列对象的方向平移
            /// </summary>
            Translate,
        }


        /// <summary>
        /// 定义平移方向
        /// </summary>
        public enum TranslateDirection
        {
            /// <summary>
            /// 沿着定义的方向平移
            /// </summary>
            Defined,

            /// <summary>
            /// 反方向平移
            /// </summary>
            Opposite,

            /// <summary>
            /// 双向平移
            /// </summary>
            Both,
        }

        /// <summary>
        /// 定义对象变换时修改的结果
        /// </summary>
        public enum ResultMethod
        {
            /// <summary>
            /// 创建副本
            /// </summary>
            Copy,

            /// <summary>
            /// 移动
            /// </summary>
            Move,

            /// <summary>
            /// 移动并组合成复合面
            /// </summary>
            Join,
        }
        #endregion
    }
}
