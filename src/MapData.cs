/*
 * Builds a grid of doubles with one heading value per row and per column, and every cell and
 * heading starts as NaN. MapTable owns the grid as a MapData, which is a dictionary from row index
 * to that row's list of column values. MapData.Add grows each row one value at a time.
 */
using System.Collections.Generic;
using NsCommon;


namespace NsMapClass
{
    public class MapTable
    {

        private readonly double DefaultValue = double.NaN;

        public List<double> RowHeading;

        public List<double> ColumnHeading;

        private MapData<int, double> DataTable;
        private bool needsUpdating;
        private int NumOfCols;

        private int NumOfRows;

        private Common.ePing PingType = Common.ePing.Local;

        /// <summary>
        /// The sizes are stored before InitTable runs because its loops read NumOfRows and
        /// NumOfCols. For example, a 2 by 3 table ends with keys 0 and 1, each holding three NaN
        /// cells, plus two row headings and three column headings.
        /// </summary>
        public MapTable(int Rows, int Columns)
        {
            DataTable = new MapData<int, double>(Rows, Columns);
            RowHeading = new List<double>(Rows);
            ColumnHeading = new List<double>(Columns);
            NeedsUpdating = true;
            NumOfRows = Rows;
            NumOfCols = Columns;
            InitTable();
        }

        /// <summary>
        /// The chained constructor builds and fills the table first, and only then is the ping type
        /// replaced.
        /// </summary>
        public MapTable(int Rows, int Columns, Common.ePing _pingType) : this(Rows, Columns)
        {
            TableType = _pingType;
        }


        public bool NeedsUpdating
        {
            get { return needsUpdating; }
            set { needsUpdating = value; }
        }

        public void InitTable()
        {

            for (int j = 0; j < NumOfRows; j++)
            {
                for (int i = 0; i < NumOfCols; i++)
                {
                    DataTable.Add(j, DefaultValue);
                }
                RowHeading.Add(DefaultValue);
            }
            for (int i = 0; i < NumOfCols; i++)
            {
                ColumnHeading.Add(DefaultValue);
            }

        }

        public Common.ePing TableType
        {
            get { return PingType; }
            set { PingType = value; }
        }

        public MapData<int, double> Data
        {
            get { return DataTable; }
            set { DataTable = value; }
        }


    }


    public class MapData<K, T> : Dictionary<K, List<T>>
    {

        public MapData(int Rows, int Columns)
        { }


        /// <summary>
        /// The row's list is created the first time its key is seen, so later values append to it
        /// in arrival order.
        /// </summary>
        public void Add(K key, T addObject)
        {
            if (!ContainsKey(key))
            {
                base.Add(key, new List<T>());
            }
            base[key].Add(addObject);

        }
    }


}
