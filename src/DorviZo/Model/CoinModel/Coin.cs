/*
 * Coin aggregate identified by an ID and carrying a Worth; construction fails when the worth is
 * null.
 */
using DorviZo.Model.Common;
using Shared.DDDUtils;
using System;

namespace DorviZo.Model.CoinModel
{
    public class Coin : Entity<ID>, IAggregateRoot
    {
        //Atributtes
        public Worth Worth { get; private set; }
        //Constructors
        public Coin(ID id, Worth worth) {
            // A null worth is rejected before any field is set.
            if(worth == null)
            {
                throw new ArgumentException("The worth of a coin can't be null;");
            }
            this.ID = id;
            this.Worth = worth;
        }

    }
}
