/*
 * Fills the page's RadGridView with ten sample employees once the page is built. Employee is the
 * row type, with a nullable Age kept in a public field. EmployeeService builds and returns a new
 * ObservableCollection on each call, so every caller gets its own list and its own Employee
 * objects.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;

namespace RadControlsSilverlightApp12
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            
            // InitializeComponent must run first, because radGridView only exists once the XAML
            // has loaded. Rows added to or removed from this collection later reach the grid,
            // since ObservableCollection raises change notifications.
            radGridView.ItemsSource = EmployeeService.GetEmployees();
        }
        
        private void radGridView_CellValidating(object sender, GridViewCellValidatingEventArgs e)
        {
        }
    }

    public class Employee
    {
        /// <summary>
        /// Backing field for Age. Because it is public, code can change it directly and skip the
        /// property.
        /// </summary>
        public int? age;

        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Nullable, so an employee can have no age at all rather than a placeholder such as 0.
        /// </summary>
        public int? Age
        {
            get { return age; }
            set { age = value; }
        }
        public bool Married { get; set; }
    }

    public class EmployeeService
    {
        /// <summary>
        /// Adds ten rows in a fixed order. One variable is reused, but each row gets a new
        /// Employee, so no two entries share an object.
        /// </summary>
        public static ObservableCollection<Employee> GetEmployees()
        {
            ObservableCollection<Employee> list = new ObservableCollection<Employee>();

            Employee emp = new Employee();
            emp.FirstName = "Maria";
            emp.LastName = "Anders";
            emp.Married = true;
            emp.Age = 24;
            list.Add(emp);

            emp = new Employee();
            emp.FirstName = "Ana";
            emp.LastName = "Trujillo";
            emp.Married = true;
            emp.Age = 44;
            list.Add(emp);

            emp = new Employee();
            emp.FirstName = "Antonio";
            emp.LastName = "Moreno";
            emp.Married = true;
            // The only entry with a null Age.
            emp.Age = null;
            list.Add(emp);

            emp = new Employee();
            emp.FirstName = "Thomas";
            emp.LastName = "Hardy";
            emp.Married = false;
            emp.Age = 13;
            list.Add(emp);

            emp = new Employee();
            emp.FirstName = "Hanna";
            emp.LastName = "Moos";
            emp.Married = false;
            emp.Age = 28;
            list.Add(emp);

            emp = new Employee();
            emp.FirstName = "Frederique";
            emp.LastName = "Citeaux";
            emp.Married = true;
            emp.Age = 67;
            list.Add(emp);

            emp = new Employee();
            emp.FirstName = "Martin";
            emp.LastName = "Sommer";
            emp.Married = false;
            emp.Age = 22;
            list.Add(emp);

            emp = new Employee();
            emp.FirstName = "Laurence";
            emp.LastName = "Lebihan";
            emp.Married = false;
            emp.Age = 32;
            list.Add(emp);

            emp = new Employee();
            emp.FirstName = "Elizabeth";
            emp.LastName = "Lincoln";
            emp.Married = false;
            emp.Age = 9;
            list.Add(emp);

            emp = new Employee();
            emp.FirstName = "Victoria";
            emp.LastName = "Ashworth";
            emp.Married = true;
            emp.Age = 29;
            list.Add(emp);

            return list;
        }
    }
}
