// Stand-in for the tuning tables of the AFR2X0 / AFR2X1 / EDG6000 controllers: the tables of TuningTables.cs, with
// the live MAP as the engine's load and the stepper following the stepper table.
namespace DeviceSim
{
    public partial class AfrDevice
    {
        public const ushort TableLoadIndex = TuningTables.TableLoadIndex, TableSpeedIndex = TuningTables.TableSpeedIndex;
        public const ushort TableValue = TuningTables.TableValue;
        public const ushort CmdDisplayLoadIndex = TuningTables.CmdDisplayLoadIndex;
        public const ushort CmdDisplaySpeedIndex = TuningTables.CmdDisplaySpeedIndex, CmdLeaveTable = TuningTables.CmdLeaveTable;

        private readonly TuningTables tables = new TuningTables(Raw);

        private void TableCommand(ushort command)
        {
            tables.Command(command, Say);
        }

        private ushort TableRead(ushort reg)
        {
            return tables.Read(reg, Get(TuningTables.TableLookUpLoad), Get(TuningTables.TableLookUpSpeed), LiveValue(MapSensor).Value, SpeedRaw());
        }

        private ushort StepperFromTable()
        {
            return tables.StepperCell(LiveValue(MapSensor).Value, SpeedRaw());
        }

        protected override void OnWrite(ushort reg, ushort value)
        {
            tables.Write(reg, value, Get(TuningTables.TableLookUpLoad), Get(TuningTables.TableLookUpSpeed), Say);
        }
    }
}
