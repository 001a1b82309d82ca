namespace DorviZo.Controller{
    /// <summary>
    /// Holds the coin count of the level.
    /// </summary>
    public static class LevelController
    {
        public static int CoinCounter { get; private set; }

        public static void IncreaseCoinCounter(){
            CoinCounter++;
        }

        /// <summary>
        /// Takes off the coins that a respawn gives back to the level.
        /// </summary>
        /// <param name="coinsToReset">The number of coins given back.</param>
        public static void ResetCoinCounter(int coinsToReset){
            CoinCounter -= coinsToReset;
        }
    }
}
