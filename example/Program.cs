Host.Run(args);
