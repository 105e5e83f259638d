// Starts the game as Unity would start it on a phone: the persistent start objects, then the
// scene named on the command line (default Splash); commands come one a line on standard input.
new Host(args.Length > 0 ? args[0] : "Splash").Run(System.Console.In);
