/*
 * Data component that carries one trade Lot. The lot is set in the constructor and exposed only
 * through a getter.
 */
using solnerex.core.data.composition;
using pie.code.pie.core.utils;

namespace pie.code.pie.gameModules.trade
{
    public class TradeDialogDataComponent : DataComponent
    {
        private readonly Lot lot;

        public TradeDialogDataComponent(Lot lot)
        {
            this.lot = lot;
        }

        public Lot TradeLot
        {
            get { return lot; }
        }
    }
}
