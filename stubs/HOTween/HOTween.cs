// HOTween (a tweening library): a plain stand-in. Five screens import these namespaces and call
// nothing in them, so each holds one empty type that lets the using directives resolve.
namespace Holoville.HOTween { internal class Imported { } }

namespace Holoville.HOTween.Core { internal class Imported { } }

namespace Holoville.HOTween.Plugins { internal class Imported { } }

namespace Holoville.HOTween.Plugins.Core { internal class Imported { } }
