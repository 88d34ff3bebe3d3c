/*
 * Portal-material block with four variants, whose display name is the plain direction string for
 * its metadata.
 */
using Planet.Model.Map.Block.Material;

namespace Planet.Model.Map.Block.Data {

    public class PortalBlock : Block {

        public PortalBlock(byte id) 
            : base(id, BlockMaterial.Portal) {
        }

        public static string[] Portals = {"NORTH", "WEST", "SOUTH", "EAST"};

        public override int SubBlocksCount {
            get { return 4; }
        }

        public override string GetName(byte metaData = 0) {
            // Metadata of 4 or more falls back to the first entry.
            return Portals.Length <= metaData ? Portals[0] : Portals[metaData];
        }

        public override string GetDisplayName(byte metaData = 0) {
            return GetName(metaData);
        }
    }
}
