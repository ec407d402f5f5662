using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Obvilix.Core.ConsoleExtension.Services.Builder;

#nullable disable

namespace Obvilix.Core.ConsoleExtension.Migrations
{
    [DbContext(typeof(BuilderActionContext))]
    class BuilderActionContextModelSnapshot : ModelSnapshot
    {
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "3.1.23");

            modelBuilder.Entity("Obvilix.Core.ConsoleExtension.Services.Builder.BuilderActionModel", b =>
                {
                    b.Property<int>("ID")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ActionID")
                        .HasColumnType("TEXT");

                    b.Property<int>("BuilderActionType")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Category")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.Property<string>("SerializedAction")
                        .HasColumnType("TEXT");

                    b.HasKey("ID");

                    b.ToTable("BuilderActions");
                });
        }
    }
}
