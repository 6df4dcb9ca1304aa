/*
 * Compile-time string constants naming the product's vendor, name and version, plus a separate
 * short code.
 */
namespace Sp.Agent {

    internal static class SpProduct {
        public const string Vendor = "Contoso Design";
        public const string Name = "TOOLS 4 BIM";
        public const string Version = "2024";
    }
}

namespace Sp.Agent.Permutation205Cf {
    internal static class Identifiers {
        public const string ShortCode = "205cf";
    }
}
