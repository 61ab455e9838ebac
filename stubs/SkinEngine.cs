// Stand-in for Sunisoft.IrisSkin.SkinEngine, the skin renderer that Skin.cs drives. The renderer
// is not rebuilt: this one holds the skin file and the switch that it is given, and draws nothing.
namespace Sunisoft.IrisSkin
{
    public class SkinEngine
    {
        public string SkinFile { get; set; }
        public bool Active { get; set; }
    }
}
