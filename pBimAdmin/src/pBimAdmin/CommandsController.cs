/*
 * Maps command-line aliases to handlers and runs the one named by the first argument.
 * RegisterCommands must run before InvokeCommand; until then the list is empty and nothing
 * matches. Handlers either send a PipeCommand over the pipe through CommandSender, using the typed
 * alias as its name, or drive the OS service through IBimServiceController. The thread-count
 * setters do both: they send the new value and then stop and start the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Welletec.Pilot.BimServer.pBimAdmin.BimServiceController;
using Welletec.Pilot.Pipes;

namespace Welletec.Pilot.BimServer.pBimAdmin
{
    class CommandsController : IDisposable
    {
        public const string SERVER_APP_NAME = "Pilot-BIM-Server";
        readonly string _appName;
        readonly CommandSender _commandSender;
        readonly IBimServiceController _serviceController;
        /// <summary>
        /// Filled only by RegisterCommands. Its order is the order of the help lines, and lookup
        /// returns the first entry that has a given alias.
        /// </summary>
        readonly List<CommandParams> _commands = new List<CommandParams>();

        public CommandsController(string appName, CommandSender commandSender, IBimServiceController serviceController)
        {
            _appName = appName;
            _commandSender = commandSender;
            _serviceController = serviceController;
        }

        /// <summary>
        /// Each call appends all nine entries, so a second call would duplicate every help line.
        /// Params only describe arguments for help; nothing checks them.
        /// </summary>
        public void RegisterCommands()
        {
            _commands.Add(new CommandParams
            {
                Names = { "-h", "-?", "--help" }, Description = "Show help.", Function = PrintHelpCommand
            });
            _commands.Add(new CommandParams
            {
                Names = { "-v", "--version" }, Description = "Show Pilot-BIM-Server version.", Function = PrintVersionCommand
            });
            _commands.Add(new CommandParams
            {
                Names = { "-s", "--status" }, Description = "Show Pilot-BIM-Server status.", Function = PrintStatusCommand
            });
            _commands.Add(new CommandParams
            {
                Names = { "-1", "--start" }, Description = "Start Pilot-BIM-Server service.", Function = StartServiceCommand, 
                Params = { "[clear]" }
            });
            _commands.Add(new CommandParams
            {
                Names = { "-0", "--stop" }, Description = "Stop Pilot-BIM-Server service.", Function = StopServiceCommand
            });
            _commands.Add(new CommandParams
            {
                Names = { "-c", "--connect" }, Description = "Connect to the Pilot-Server with new parameters.", Function = Connect, Params = { "{database url}", "{login}", "{password}" }
            });
            _commands.Add(new CommandParams
            {
                Names = { "-t", "--threads" }, Description = "Get or set the number of processing threads.", Function = ThreadsCountCommand
            });
            _commands.Add(new CommandParams
            {
                Names = { "-ct", "--cthreads" }, Description = "Get or set the number of collision detector threads.", Function = CollisionDetectorThreadsCountCommand
            });
            _commands.Add(new CommandParams
            {
                Names = { "-sc", "--solidcheck" }, Description = "Get or set the solid check mode.", Function = SolidCheck, Params = { "[mode]" }
            });
        }

        /// <summary>
        /// Returns false when there are no arguments or the first is not a registered alias, so
        /// Main can print the hint. Arguments after the alias are rewritten in the caller's own
        /// array, e.g. "[clear]" becomes "clear". args[0] is left untouched, so handlers can send
        /// it as the command name.
        /// </summary>
        public bool InvokeCommand(string[] args)
        {
            if (args.Length > 0 && GetCommand(args[0]) != null)
            {
                var command = GetCommand(args[0]);
                if (args.Length > 1)
                {
                    for (int i = 1; i < args.Length; i++)
                        args[i] = RemoveExtraCharacter(args[i]);
                }
                // The handler gets the alias too, so args.Length 1 means no parameters.
                command.Function(args);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches by exact, case-sensitive string equality, so "-H" finds nothing and yields null.
        /// </summary>
        CommandParams GetCommand(string commandName) => _commands.FirstOrDefault(c => c.Names.Contains(commandName));
        
        /// <summary>
        /// Ignores its arguments. Each line joins the aliases with commas, then adds a space and
        /// the parameters only when there are some, e.g. "-1,--start [clear] - Start
        /// Pilot-BIM-Server service." but "-h,-?,--help - Show help.".
        /// </summary>
        void PrintHelpCommand(string[] args)
        {
            Console.WriteLine("Pilot-BIM-Server command-line client.");
            Console.WriteLine();
            Console.WriteLine("Usage: " + _appName + " <command> [args]");
            Console.WriteLine("Available commands:");
            foreach (var command in _commands)
            {
                var sb = new StringBuilder();
                sb.Append(string.Join(",", command.Names));
                var paramsText = string.Join(" ", command.Params);
                if (!string.IsNullOrEmpty(paramsText)) sb.Append(" ");
                sb.Append(paramsText);
                sb.Append(" - ");
                sb.Append(command.Description);
                Console.WriteLine(sb.ToString());
            }
            Console.WriteLine();
        }

        /// <summary>
        /// Sends only the alias with no Args; CommandSender prints the server's reply.
        /// </summary>
        void PrintVersionCommand(string[] args)
        {
            var command = new PipeCommand()
            {
                CommandName = args[0]
            };
            _commandSender.SendToServer(command);
            Console.WriteLine();
        }

        /// <summary>
        /// Drops the first and last character whenever the first is '[' or '{', without checking
        /// the last one, so "[abc" becomes "ab"; a lone "[" or "{" is kept as it is.
        /// </summary>
        static string RemoveExtraCharacter(string arg)
        {
            if (string.IsNullOrEmpty(arg) || arg.Length == 1) return arg;
            if (arg[0] == '[' || arg[0] == '{')
                return arg.Substring(1, arg.Length - 2);
            return arg;
        }

        /// <summary>
        /// With null args, as StartServiceCommand passes, no request is sent and only a blank line
        /// is printed.
        /// </summary>
        void PrintStatusCommand(string[] args)
        {
            if (args != null)
            {
                var command = new PipeCommand()
                {
                    CommandName = args[0]
                };
                _commandSender.SendToServer(command);
            }
            Console.WriteLine();
        }

        /// <summary>
        /// Unknown is treated as an unsupported platform. Running or StartPending counts as already
        /// running. Otherwise the arguments after the alias become service start arguments, e.g.
        /// "-1 [clear]" calls Start(["clear"]).
        /// </summary>
        void StartServiceCommand(string[] args)
        {
            var serviceStatus = _serviceController.GetStatus();
            if (serviceStatus == ServiceStatus.Unknown)
            {
                Console.WriteLine("The command is not supported on this platform");
                return;
            }
            if (serviceStatus == ServiceStatus.Running || serviceStatus == ServiceStatus.StartPending)
            {
                Console.WriteLine(_serviceController.ServiceName + " is already running");
                Console.WriteLine();
            }
            else
            {
                if (args.Length == 1)
                {
                    _serviceController.Start();
                }
                else
                {
                    _serviceController.Start(args.Skip(1).ToArray());
                }
                // The wait gives up in time, e.g. when the service stops again during startup;
                // the status it reached is then shown.
                _serviceController.WaitForStatus(ServiceStatus.Running);
                // The status is read again because the wait may have ended on its timeout rather
                // than on Running; only a non-Running result is printed.
                serviceStatus = _serviceController.GetStatus();
                if (serviceStatus != ServiceStatus.Running)
                    Console.WriteLine(_serviceController.ServiceName + " is " + serviceStatus.StatusToString());
                PrintStatusCommand(null);
            }
        }

        /// <summary>
        /// With only the alias, the command goes out with no Args. Login and password are taken
        /// from the arguments only when exactly four are given. Any other count with a URL prompts
        /// for both and ignores the extras: "-c url bob" has three arguments, so it still asks for
        /// the login.
        /// </summary>
        void Connect(string[] args)
        {
            var command = new PipeCommand()
            {
                CommandName = args[0]
            };
            if (args.Length > 1)
            {
                var url = args[1];
                string login;
                string password;
                if (args.Length == 4)
                {
                    login = args[2];
                    password = args[3];
                }
                else
                {
                    Console.Write("login: ");
                    login = Console.ReadLine();
                    Console.Write("password: ");
                    // Read masked so the password is not echoed.
                    password = GetPassword();
                }
                command.Args["url"] = url;
                command.Args["login"] = login;
                command.Args["password"] = password;
            }
            _commandSender.SendToServer(command);
            Console.WriteLine();
        }

        /// <summary>
        /// Mirrors StartServiceCommand: Unknown means unsupported, and Stopped or StopPending
        /// counts as already stopped. Otherwise it stops the service, waits within the controller's
        /// time limit and prints whichever status was reached.
        /// </summary>
        void StopServiceCommand(string[] args)
        {
            var serviceStatus = _serviceController.GetStatus();
            if (serviceStatus == ServiceStatus.Unknown)
            {
                Console.WriteLine("The command is not supported on this platform");
                return;
            }
            if (serviceStatus == ServiceStatus.Stopped || serviceStatus == ServiceStatus.StopPending)
            {
                Console.WriteLine(_serviceController.ServiceName + " is already stopped");
                Console.WriteLine();
            }
            else
            {
                _serviceController.Stop();
                _serviceController.WaitForStatus(ServiceStatus.Stopped);
                Console.WriteLine(_serviceController.ServiceName + " is " + _serviceController.GetStatus().StatusToString());
                Console.WriteLine();
            }
        }

        /// <summary>
        /// One argument asks the server for the current count. Two arguments send the value
        /// unchecked, then stop and start the service. The same array goes to StartServiceCommand,
        /// so "-t 4" also calls Start(["4"]). Three or more arguments match no case, and nothing
        /// happens.
        /// </summary>
        void ThreadsCountCommand(string[] args)
        {
            var command = new PipeCommand()
            {
                CommandName = args[0]
            };
            switch (args.Length)
            {
                case 1:
                    _commandSender.SendToServer(command);
                    Console.WriteLine();
                    break;
                case 2:
                    command.Args["count"] = args[1];
                    _commandSender.SendToServer(command);
                    StopServiceCommand(args);
                    StartServiceCommand(args);
                    break;
            }
        }

        /// <summary>
        /// Works like ThreadsCountCommand with the same "count" key, and also restarts the service
        /// with the value as its start argument.
        /// </summary>
        void CollisionDetectorThreadsCountCommand(string[] args)
        {
            var command = new PipeCommand()
            {
                CommandName = args[0]
            };
            switch (args.Length)
            {
                case 1:
                    _commandSender.SendToServer(command);
                    Console.WriteLine();
                    break;
                case 2:
                    command.Args["count"] = args[1];
                    _commandSender.SendToServer(command);
                    StopServiceCommand(args);
                    StartServiceCommand(args);
                    break;
            }
        }

        /// <summary>
        /// Unlike the thread commands, any two or more arguments send args[1] as "mode", ignore the
        /// rest and do not restart the service.
        /// </summary>
        void SolidCheck(string[] args)
        {
            var command = new PipeCommand()
            {
                CommandName = args[0]
            };
            switch (args.Length)
            {
                case 1:
                    _commandSender.SendToServer(command);
                    Console.WriteLine();
                    break;
                default:
                    command.Args["mode"] = args[1];
                    _commandSender.SendToServer(command);
                    break;
            }
        }

        /// <summary>
        /// Reads keys without echo and prints '*' for each printable one. Backspace removes the
        /// last character and erases its star with "\b \b", doing nothing when the buffer is empty.
        /// Other control keys are ignored. Enter ends the loop and, being a control key, is not
        /// stored.
        /// </summary>
        string GetPassword()
        {
            var sb = new StringBuilder();
            ConsoleKeyInfo key;
            do
            {
                key = Console.ReadKey(true);

                if (!char.IsControl(key.KeyChar))
                {
                    sb.Append(key.KeyChar);
                    Console.Write("*");
                }
                else
                {
                    if (key.Key == ConsoleKey.Backspace && sb.Length > 0)
                    {
                        sb = sb.Remove(sb.Length - 1, 1);
                        Console.Write("\b \b");
                    }
                }
            } while (key.Key != ConsoleKey.Enter);
            Console.WriteLine();
            return sb.ToString();
        }

        /// <summary>
        /// Disposes the service controller passed to the constructor, so this object owns it.
        /// </summary>
        public void Dispose()
        {
            _serviceController?.Dispose();
        }
    }
}
