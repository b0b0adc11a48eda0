/*
 * Accepts a server certificate for a web request only when the reported problem code is zero, and
 * rejects any other code.
 */
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace QuariTo.PolicyPatrol.Email.Administration.Agent
{
	public class CertPolicy : System.Net.ICertificatePolicy
	{
		public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
		{
			return certificateProblem == 0; 
		} 
	}
}
