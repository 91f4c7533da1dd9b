namespace speaker1x2
{
    /// <summary>
    /// 参数的文本格式：FromString 读入，ToString（object 的重写）写出
    /// </summary>
    interface IData
    {
        /// <summary>
        /// Takes a single line; must accept whatever the type's ToString writes.
        /// </summary>
        void FromString(string line);
    }
}
