namespace GameEngine.Logic
{
    /// <summary>
    /// Device effect settings. NvMachine marks a device that keeps the default materials.
    /// </summary>
    public class NvEffect
    {
        private static NvEffect mInstance = null;
        public static NvEffect Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new NvEffect();
                }
                return mInstance;
            }
        }

        public bool NvMachine = false;
    }
}
