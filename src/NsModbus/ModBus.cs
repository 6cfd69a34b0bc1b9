/*
 * Keeps one lazily created ModBus for the whole process, built through the base constructor with
 * address 10; the Instance getter uses double-checked locking so racing first callers still create
 * it only once.
 */
using System;

namespace NsModbus
{
    public class ModBus : NsCYNOREN_modbus.GACmodbus
    {
        private static volatile ModBus instance=null;
        private static object syncRoot = new Object();

        private ModBus(ushort address) : base(address)
        {
        
        }


        public static ModBus Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // A thread that waited on the lock sees the object the first thread built
                        // here, so it creates no second one.
                        if (instance == null)
                        
                            instance = new ModBus(10);
                    }
                }

                return instance;
            }
        }

        public int getSomeint()
        {
            return 10;
        }

    }
}
