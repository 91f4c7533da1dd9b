namespace speaker1x2
{
    /// <summary>
    /// 延时滑块：不带 Pol 和 Mute 按钮的 UCInputGain
    /// </summary>
    internal class UCDelay : UCInputGain
    {
        public UCDelay()
        {
            DisplayPol = false;
            DisplayMute = false;
        }
    }
}
