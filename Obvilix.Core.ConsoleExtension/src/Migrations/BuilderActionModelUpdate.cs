using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Obvilix.Core.ConsoleExtension.Services.Builder;

#nullable disable

namespace Obvilix.Core.ConsoleExtension.Migrations
{
    [DbContext(typeof(BuilderActionContext))]
    [Migration("20230207150933_BuilderActionModelUpdate")]
    public class BuilderActionModelUpdate : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.RenameColumn(
                name: "Data",
                table: "BuilderActions",
                newName: "SerializedAction");

            migrationBuilder.AddColumn<int>(
                name: "BuilderActionType",
                table: "BuilderActions",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "Category",
                table: "BuilderActions",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Name",
                table: "BuilderActions",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "BuilderActionType",
                table: "BuilderActions");

            migrationBuilder.DropColumn(
                name: "Category",
                table: "BuilderActions");

            migrationBuilder.DropColumn(
                name: "Name",
                table: "BuilderActions");

            migrationBuilder.DropColumn(
                name: "SerializedAction",
                table: "BuilderActions");

            migrationBuilder.AddColumn<string>(
                name: "Data",
                table: "BuilderActions",
                type: "TEXT",
                nullable: true);
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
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
