// Namespaces that the scripts import but that hold none of the types they use.

namespace solnerex.core.logging
{
}

namespace solnerex.core.util
{
}

namespace solnerex.core.math
{
}

namespace solnerex.core.debugging
{
}

namespace solnerex.core.animation.paths
{
}

namespace pie.renderer.staticCards
{
}

namespace pie.renderer.configData.movement
{
}

namespace playmat.code.cake.animation.moveTypes
{
}
