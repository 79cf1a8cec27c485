namespace kudu
{
    public partial class DTMFService
    {
        /// <summary>
        /// Starts playing the tone of the dial pad key given (0-9, * or #), and sends it in the
        /// call under way; it sounds until StopTone.
        /// </summary>
        public void StartTone(char key)
        {
            Module1.StartDtmfTone(key);
        }

        public void StopTone()
        {
            Module1.StopDtmfTone();
        }
    }
}
