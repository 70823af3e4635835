/*
 * Implements IDatabaseConfig with a fixed schema version of 2 and a null prebuilt path.
 */
using solnerex.core.data.files;
using solnerex.core.localization;

namespace pie.playmat.code.cake.DeckBuilder.Util
{
    class PieAttributeDBConfig: IDatabaseConfig
    {
        public int SchemaVersion
        {
            get
            {
                // Whatever reads this config gets 2 every time, since nothing else feeds into this
                // value.
                return 2;
            }
        }

        public string PrebuiltPath
        {
            get
            {
                return null;
            }
        }
    }
}
