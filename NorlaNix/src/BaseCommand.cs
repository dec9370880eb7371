/*
 * Wraps an action delegate and an optional predicate as a WPF ICommand. A missing predicate means
 * the command can always run. CanExecuteChanged hands subscribers to
 * CommandManager.RequerySuggested, so WPF decides when to re-query CanExecute.
 */
using System;
using System.Windows.Input;

namespace NorlaNix
{
public class BaseCommand: ICommand {
    private Action<object> execute;
    private Predicate<object> canExecute;
    

    public BaseCommand(Action<Object> execute, Predicate<object> canExecute = null){
        this.execute = execute;
        this.canExecute = canExecute;
    }
    public bool CanExecute(object parameter)
    {
        return canExecute == null || canExecute.Invoke(parameter);
    }

    public void Execute(object parameter)
    {
        execute.Invoke(parameter);
    }

    public event EventHandler CanExecuteChanged
    {
        add { CommandManager.RequerySuggested += value; }
        remove { CommandManager.RequerySuggested -= value; }
    }

}
}
