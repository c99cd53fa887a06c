namespace com.obvolor.cusdeci.controls
{
    using System;

    /// <summary>
    /// 检查关闭条件
    /// </summary>
    /// <param name="String2Check"></param>
    /// <returns></returns>
    public delegate bool Check2Close(String String2Check);

    /// <summary>
    /// 按钮推的时候
    /// </summary>
    public delegate void OnPushChanged();
}
