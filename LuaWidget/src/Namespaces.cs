// Namespaces that project files import but that hold no types of their own here.
namespace ISM { }
namespace PMDefine { }
namespace AllStarCommonDefine { }
namespace PM { }
namespace AllStarClient { }
namespace AppStart { }
namespace AllstarEntity { }
namespace AllStarLib { }
namespace Research { }
namespace StarProto { }
namespace TcpProto { }
namespace BL.AllStar { }
