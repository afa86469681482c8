/*
 * Takes an address, a register number and a value from the command line. It opens a TCP connection
 * under one fixed id, sets a timeout, writes the value, reads it back and closes the connection.
 * Any call that does not return SUCCESS goes through Failed, which closes that id and exits with
 * 1. Finally it prints each settings object's description and its properties through
 * TypeDescriptor.
 */
using System;
using System.ComponentModel;

namespace TeldeVik
{
    /// <summary>
    /// Writes a value to a register of the controller at an IPv4 address and reads it back, then
    /// lists the digital input and output settings as a property grid sees them.
    /// </summary>
    class Program
    {
	    /// <summary>
	    /// Main and Failed share this id, so the error path closes the same connection that was
	    /// opened.
	    /// </summary>
	    const int ConnectID = 1;

        static unsafe int Main(string[] args)
        {
	        // Exit code 2 marks wrong usage and is kept apart from 1, which Failed returns when a
	        // library call fails.
	        if (args.Length != 3)
	        {
		        Console.Error.WriteLine("usage: example ADDRESS REGISTER VALUE");
		        return 2;
	        }
	        int register = int.Parse(args[1]);
	        int value;
	        if (Ctccomm32v2.CtOpenConnection(ConnectID, Ctccomm32v2.CTCTCP, Ctccomm32v2.inet_addr(args[0])) != Ctccomm32v2.SUCCESS)
		        return Failed("CtOpenConnection");
	        if (Ctccomm32v2.CtSetConnectionTimeout(ConnectID, 1000) != Ctccomm32v2.SUCCESS)
		        return Failed("CtSetConnectionTimeout");
	        if (Ctccomm32v2.CtPutRegister(ConnectID, register, int.Parse(args[2])) != Ctccomm32v2.SUCCESS)
		        return Failed("CtPutRegister");
	        // value is a stack local, so its address can be passed without fixed; this pointer is
	        // why Main is unsafe.
	        if (Ctccomm32v2.CtGetRegister(ConnectID, register, &value) != Ctccomm32v2.SUCCESS)
		        return Failed("CtGetRegister");
	        Console.WriteLine("Register {0} = {1}", register, value);
	        if (Ctccomm32v2.CtCloseConnection(ConnectID) != Ctccomm32v2.SUCCESS)
		        return Failed("CtCloseConnection");

	        // This runs only after the connection has closed successfully, because every earlier
	        // failure has already returned.
	        foreach (object settings in new object[] { new SettingDIN(), new SettingDOUT() })
	        {
		        Console.WriteLine(((DescriptionAttribute)TypeDescriptor.GetAttributes(settings)[typeof(DescriptionAttribute)]).Description);
		        foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(settings))
			        Console.WriteLine("  {0,-8} {1,-12} {2}", property.Category, property.Name, property.GetValue(settings));
	        }
	        return 0;
        }

        static int Failed(string call)
        {
	        Console.Error.WriteLine(call + " failed");
	        // Failed closes even when the open itself failed, and it ignores the result so that
	        // the first failing call stays the one reported.
	        Ctccomm32v2.CtCloseConnection(ConnectID);
	        return 1;
        }
    }
}
