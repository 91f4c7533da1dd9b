namespace speaker1x2
{
    /// <summary>
    /// 帧功能，NULL 表示没有等待的应答
    /// </summary>
    enum EFrameFun : ushort
    {
        /// <summary>
        /// Sent as the 16-bit function field.
        /// </summary>
        NULL = 0,
        Read,
        Write,
    }
    /// <summary>
    /// 帧方向
    /// </summary>
    enum EDir : byte
    {
        ToDevice = 0,
        ToPC = 1,
    }
}
