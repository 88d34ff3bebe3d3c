/*
 * Describes the physical properties that block types share: burnability, replaceability, mobility,
 * tool requirement, transparency, liquidity and solidity. It publishes a fixed set of static
 * presets. Each preset starts from the constructor's defaults and is adjusted by chaining private
 * setters, so the flags can only change while the presets are built. Outside code reads the
 * properties only. No equality operator is defined, so a test such as block.Material ==
 * BlockMaterial.Wood matches by reference, and presets with identical flags, like Rock and Iron,
 * stay distinct.
 */
namespace Planet.Model.Map.Block.Material
{
    public class BlockMaterial
    {
        /// <summary>
        /// The defaults describe an opaque, solid, non-liquid block that does not burn, is not
        /// replaceable, needs no tool and has MobilityFlag 0. Ground, Sponge, Sand and Clay use
        /// these defaults unchanged.
        /// </summary>
        public BlockMaterial()
        {
            RequiresTool = false;
            CanBurn = false;
            IsLiquid = false;
            IsSolid = true;
            IsTransparent = false;
            MobilityFlag = 0;
            Replaceable = false;
        }

        /// <summary>
        /// Static readonly fields are initialized in textual order on first use of the class. The
        /// order of a setter chain only matters when two setters touch the same property.
        /// </summary>
        public static readonly BlockMaterial Air = new BlockMaterial().SetReplaceable().SetTransparent();
        public static readonly BlockMaterial Grass = new BlockMaterial().SetTransparent().SetReplaceable();
        public static readonly BlockMaterial Ground = new BlockMaterial();
        public static readonly BlockMaterial Wood = new BlockMaterial().SetBurning();
        public static readonly BlockMaterial WoodDoor = new BlockMaterial().SetBurning().SetTransparent();
        public static readonly BlockMaterial Rock = new BlockMaterial().SetRequiresTool();
        public static readonly BlockMaterial Iron = new BlockMaterial().SetRequiresTool();
        public static readonly BlockMaterial IronDoor = new BlockMaterial().SetRequiresTool().SetTransparent();
        /// <summary>
        /// Anvil, Cake and Piston are the only presets built with SetImmovableMobility (flag 2).
        /// Presets that chain SetNoPushMobility get flag 1.
        /// </summary>
        public static readonly BlockMaterial Anvil = new BlockMaterial().SetRequiresTool().SetImmovableMobility();
        public static readonly BlockMaterial TrapDoor = new BlockMaterial().SetRequiresTool().SetTransparent();
        public static readonly BlockMaterial IronTrapDoor = new BlockMaterial().SetRequiresTool().SetTransparent();
        public static readonly BlockMaterial IronBars = new BlockMaterial().SetTransparent();
        public static readonly BlockMaterial Fence = new BlockMaterial().SetTransparent();
        public static readonly BlockMaterial Stairs = new BlockMaterial().SetTransparent();
        /// <summary>
        /// Water, Lava and Portal are the only presets built with SetLiquid, so they are the only
        /// ones whose IsSolid is false.
        /// </summary>
        public static readonly BlockMaterial Water = new BlockMaterial().SetTransparent().SetLiquid().SetNoPushMobility().SetReplaceable();
        public static readonly BlockMaterial Lava = new BlockMaterial().SetNoPushMobility().SetReplaceable().SetLiquid().SetTransparent();
        public static readonly BlockMaterial Portal = new BlockMaterial().SetNoPushMobility().SetReplaceable().SetLiquid().SetTransparent();
        public static readonly BlockMaterial Leaves = new BlockMaterial().SetBurning().SetNoPushMobility();
        public static readonly BlockMaterial Plants = new BlockMaterial().SetTransparent().SetNoPushMobility();
        public static readonly BlockMaterial Vine = new BlockMaterial().SetTransparent().SetBurning().SetNoPushMobility().SetReplaceable();
        public static readonly BlockMaterial Sponge = new BlockMaterial();
        public static readonly BlockMaterial Cloth = new BlockMaterial().SetBurning();
        public static readonly BlockMaterial Bed = new BlockMaterial().SetBurning().SetTransparent();
        public static readonly BlockMaterial Fire = new BlockMaterial().SetTransparent().SetNoPushMobility();
        public static readonly BlockMaterial Sand = new BlockMaterial();
        public static readonly BlockMaterial Circuits = new BlockMaterial().SetNoPushMobility();
        public static readonly BlockMaterial Torch = new BlockMaterial().SetNoPushMobility().SetTransparent();
        public static readonly BlockMaterial Ladder = new BlockMaterial().SetNoPushMobility().SetTransparent();
        public static readonly BlockMaterial Glass = new BlockMaterial().SetTransparent();
        public static readonly BlockMaterial RedStoneLight = new BlockMaterial().SetTransparent();
        public static readonly BlockMaterial Tnt = new BlockMaterial().SetBurning();
        public static readonly BlockMaterial Coral = new BlockMaterial().SetNoPushMobility();
        public static readonly BlockMaterial Unused = new BlockMaterial().SetTransparent();
        public static readonly BlockMaterial Ice = new BlockMaterial().SetTransparent();
        public static readonly BlockMaterial Snow = new BlockMaterial().SetTransparent().SetReplaceable().SetNoPushMobility().SetRequiresTool();
        public static readonly BlockMaterial CraftedSnow = new BlockMaterial().SetRequiresTool();
        public static readonly BlockMaterial Cactus = new BlockMaterial().SetTransparent().SetNoPushMobility();
        public static readonly BlockMaterial Clay = new BlockMaterial();
        public static readonly BlockMaterial Pumpkin = new BlockMaterial().SetNoPushMobility();
        public static readonly BlockMaterial DragonEgg = new BlockMaterial().SetNoPushMobility();
        public static readonly BlockMaterial Cake = new BlockMaterial().SetImmovableMobility();
        public static readonly BlockMaterial Web = new BlockMaterial().SetRequiresTool().SetNoPushMobility();
        public static readonly BlockMaterial Piston = new BlockMaterial().SetImmovableMobility();

        public bool CanBurn { get; private set; }
        public bool Replaceable { get; private set; }
        /// <summary>
        /// Holds 0 by default, 1 after SetNoPushMobility and 2 after SetImmovableMobility. If both
        /// were chained, the later call would win.
        /// </summary>
        public int MobilityFlag { get; private set; }
        public bool RequiresTool { get; private set; }
        public bool IsTransparent { get; private set; }
        public bool IsLiquid { get; private set; }
        public bool IsSolid { get; private set; }

        /// <summary>
        /// Each setter mutates this instance and returns it, which lets a whole preset be built in
        /// a single field initializer.
        /// </summary>
        private BlockMaterial SetRequiresTool()
        {
            RequiresTool = true;
            return this;
        }

        private BlockMaterial SetBurning()
        {
            CanBurn = true;
            return this;
        }

        private BlockMaterial SetNoPushMobility()
        {
            MobilityFlag = 1;
            return this;
        }
        
        private BlockMaterial SetImmovableMobility()
        {
            MobilityFlag = 2;
            return this;
        }

        private BlockMaterial SetReplaceable()
        {
            Replaceable = true;
            return this;
        }

        private BlockMaterial SetTransparent()
        {
            IsTransparent = true;
            return this;
        }

        private BlockMaterial SetOpaque()
        {
            IsTransparent = false;
            return this;
        }

        /// <summary>
        /// Besides marking the material liquid, this is the only setter that clears IsSolid, and
        /// nothing sets it back to true.
        /// </summary>
        private BlockMaterial SetLiquid()
        {
            IsLiquid = true;
            IsSolid = false;
            return this;
        }
    }
}
