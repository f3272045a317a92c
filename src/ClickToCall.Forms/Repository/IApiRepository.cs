/*
 * Contract for the API: listing SIP accounts for the configured customer and starting a call to a
 * phone number.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ClickToCall.Forms.Model;

namespace ClickToCall.Forms.Repository
{

	public interface IApiRepository
	{
		Task<IEnumerable<SipAccount>> GetSipAccounts(SessionConfig sessionConfig);
		Task<Call> InitiateCall(SessionConfig sessionConfig, string phoneNumber);
	}
}
