/*
 * Flat coin carrier: the ID as text and the worth as a bare integer.
 */
namespace DorviZo.Model.CoinModel.DTO
{
    public class CoinDTO
    {
        public string ID { get; set; }
        public int Worth { get; set; }
        public CoinDTO(string iD, int worth)
        {
            this.ID = iD;
            this.Worth = worth;
        }
    }
}
