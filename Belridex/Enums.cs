/*
 * Declares two enums; ProxyLables values run 0 through 5 in order.
 */
namespace Belridex
{

	public enum ProxyLables
	{
		lblHunt = 0,
		lblChain,
		lblServer,
		lblAnalyzer,
		lblCap,
		lblMulty
	}

	public enum ProxyType{UnResolved,UnKnown,HTTP,HTTPS,SOCKS4,SOCKS5}
}
