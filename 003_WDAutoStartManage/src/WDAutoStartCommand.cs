/*
 * Add-in command whose Run starts the WD auto service.
 */
using ICSharpCode.Core;

namespace WDAutoStartManage
{
    class WDAutoStartCommand : AbstractCommand
    {
        public override void Run()
        {
            WDAutoStartCenter.StartWDAutoService();
        }
    }
}
