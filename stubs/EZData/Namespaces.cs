// Stand-in for the EZData plug-in (NData) and its EZ siblings: namespaces the game imports without taking anything from them.
namespace EZData.Formatters { }
namespace EZReflection { }
namespace EZGUI.IconManagement { }
namespace EZGUI.NotificationSystem { }
