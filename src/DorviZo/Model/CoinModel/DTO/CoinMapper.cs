/*
 * Converts coins to and from CoinDTO by unwrapping and rewrapping the ID and Worth values; the
 * list form maps each coin in order.
 */
using DorviZo.Model.Common;
using System.Collections.Generic;

namespace DorviZo.Model.CoinModel.DTO
{
    public class CoinMapper
    {
        public CoinDTO ToDTO(Coin coin)
        {
            return new CoinDTO(coin.ID.Value, coin.Worth.Value);
        }
        public Coin ToEntity(CoinDTO coinDTO)
        {
            // Rebuilding a Worth re-applies its check, so a DTO worth of 0 throws.
            return new Coin(new ID(coinDTO.ID), new Worth(coinDTO.Worth));
        }

        public List<CoinDTO> ToDTOList(List<Coin> coins)
        {
            List<CoinDTO> dtos = new List<CoinDTO>();

            foreach (Coin coin in coins) 
            {
                dtos.Add(ToDTO(coin));
            }

            return dtos;
        }
    }
}
