/*
 * Declares a static RunWizard method whose body is empty, so calling it has no effect.
 */
using System.Management;
using System.Security.Principal;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    public class Configuration
    {

        public static void RunWizard()
        {
        }
    }
}
