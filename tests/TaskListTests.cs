/*
 * Checks that DatabaseViewModel loads tasks from Database/Database_Default.txt, mirrors ticked
 * tasks into a SelectedViewModel passed to its constructor, and scores graded tasks. Each test
 * builds fresh view models, so ticks made in one test do not carry into another. The ItemsSorted
 * views are cast to Property because the assertions treat them as untyped sequences.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Demo.Models;
using Demo.ViewModels;
using Xunit;

namespace Demo.Tests
{
    public class TaskListTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so the working directory is set before every
        /// test runs.
        /// </summary>
        public TaskListTests()
        {
            // DatabaseViewModel reads the list relative to the working directory, as Demo.exe does.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void LoadsOneUntickedTaskPerLineInNameOrder()
        {
            string[] lines = File.ReadAllLines(Path.Combine("Database", "Database_Default.txt"));

            DatabaseViewModel database = new DatabaseViewModel(new SelectedViewModel());

            Assert.Equal(lines, database.Items.Select(task => task.ItemName));
            Assert.All(database.Items, task =>
            {
                Assert.False(task.ItemIsChecked);
                Assert.Equal(0m, task.ItemGrade);
                Assert.Equal(0m, task.ItemScore);
            });
            // The sorted view must match the file's names ordered with the default string
            // comparer, not file order.
            Assert.Equal(lines.OrderBy(name => name), database.ItemsSorted.Cast<Property>().Select(task => task.ItemName));
        }

        [Fact]
        public void TickingPutsTheSameTasksIntoTheSelectedListAndUntickingTakesThemOut()
        {
            SelectedViewModel selected = new SelectedViewModel();
            DatabaseViewModel database = new DatabaseViewModel(selected);
            // The selected list's sorted view must already exist once the database view model is
            // built, before anything is ticked.
            Assert.NotNull(selected.ItemsSorted);
            List<Property> tasks = database.ItemsSorted.Cast<Property>().ToList();
            Property first = tasks.First();
            Property last = tasks.Last();

            // The last task is ticked before the first, yet the expected order below is first then
            // last, so the selected view follows sort order, not tick order.
            last.ItemIsChecked = true;
            first.ItemIsChecked = true;
            Assert.Equal(new[] { first, last }, selected.ItemsSorted.Cast<Property>());

            last.ItemIsChecked = false;
            Assert.Equal(new[] { first }, selected.ItemsSorted.Cast<Property>());
        }

        [Fact]
        public void GradeGivesAShareOfTheHundredPointsAmongTheTickedTasks()
        {
            DatabaseViewModel database = new DatabaseViewModel(new SelectedViewModel());
            foreach (Property ticked in database.Items.Take(4))
            {
                ticked.ItemIsChecked = true;
            }
            // With four tasks ticked, grades 1, 2 and 3 are expected to give scores 15, 20 and 25,
            // and grade 0 gives 0.
            Property task = database.Items[0];

            List<decimal> scores = new List<decimal>();
            foreach (decimal grade in new[] { 1m, 2m, 3m, 0m })
            {
                task.ItemGrade = grade;
                scores.Add(task.ItemScore);
            }
            Assert.Equal(new[] { 15m, 20m, 25m, 0m }, scores);

            task.ItemGrade = 3;
            // After grade 3, setting grade 5 is expected to leave the score at 25, the same as for
            // grade 3.
            task.ItemGrade = 5;
            Assert.Equal(25m, task.ItemScore);
        }

        [Fact]
        public void SelectAllTicksEveryTaskAndSelectNoneEmptiesTheSelectedList()
        {
            SelectedViewModel selected = new SelectedViewModel();
            DatabaseViewModel database = new DatabaseViewModel(selected);

            database.SelectAllBDCommand.Execute(null);
            Assert.All(database.Items, task => Assert.True(task.ItemIsChecked));
            // Select all must leave the selected list holding the same tasks as the database list,
            // in the same order.
            Assert.Equal(database.Items, selected.Items);

            database.SelectNoneBDCommand.Execute(null);
            Assert.Empty(selected.Items);
        }
    }
}
