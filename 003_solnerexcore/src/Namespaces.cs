// Namespaces that the scripts import but that hold none of the types they use.

namespace solnerex.core.pieceseries
{
}

namespace pie.code.pie.core.data.model
{
}

namespace pie.socialv2.communication
{
}

namespace solnerex.core.logging
{
}

namespace solnerex.core.util
{
}

namespace solnerex.core.math
{
}

namespace solnerex.core.notification
{
}

namespace solnerex.core.log
{
}

namespace solnerex.core.unirx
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

namespace solnerex.core.attribute
{
}
