/*
 * ASCII control-character byte codes, and baud rates whose values equal their bits per second.
 */
namespace PltSim
{
	public enum SIO
	{	STX=0x02,
		ETX=0x03,
		EOT=0x04,
		ENQ=0x05,
		ACK=0x06,
		LF=0x0A,
		CL=0x0C,
		CR=0x0D,
		NAK=0x15,
	}
	
	public enum SIO_BPS
	{
		R9600=9600,
		R14400=14400,
		R19200=19200,
		R38400=38400,
		R57600=57600,
		R115200=115200
		
	}
}
