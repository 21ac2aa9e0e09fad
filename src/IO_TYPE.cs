/*
 * Input and output device categories, each starting with OTHER at zero.
 */
namespace PltSim
{
	public enum INPUT_TYPE
	{	OTHER=0,
		PB_SW=1,
		SELECT_SW=2,
		SENSOR=3,
		BIN_DATA=4,
		BCD_DATA=5
	}

	public enum OUTPUT_TYPE
	{	OTHER=0,
		LAMP=1,
		VALVE=2,
		SOLENOID=3,
		MOTOR=4,
		HEATER=5
	}
}
