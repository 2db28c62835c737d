using System;
using System.CodeDom.Compiler;
using System.ServiceModel;

namespace BanLe.Bkav_Service
{
	[GeneratedCode("System.ServiceModel", "4.0.0.0")]
	[ServiceContractAttribute(ConfigurationName="Bkav_Service.WSPublicEHoaDonSoap")]
	public interface WSPublicEHoaDonSoap
	{
		[OperationContractAttribute(Action="http://tempuri.org/ExecCommand", ReplyAction="*")]
		ExecCommandResponse ExecCommand(ExecCommandRequest request);

		[OperationContractAttribute(Action="http://tempuri.org/ExecuteCommand", ReplyAction="*")]
		ExecuteCommandResponse ExecuteCommand(ExecuteCommandRequest request);
	}
}
