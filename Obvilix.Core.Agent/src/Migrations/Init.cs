/*
 * Entity Framework Core migration that creates the Enrollment table for EnrollmentDbContext, with
 * an auto-incrementing integer key, a nullable text server address and a nullable certificate
 * blob. Down drops the table again, and BuildTargetModel records the model as it stands after this
 * migration, which EF compares against when producing later migrations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Obvilix.Core.Agent.Models;

namespace Obvilix.Core.Agent.Migrations
{
    /// <summary>
    /// The Migration id orders this migration among others; EF records applied ids in its history
    /// table and skips those already applied.
    /// </summary>
    [DbContext(typeof(EnrollmentDbContext))]
    [Migration("20210903215227_Init")]
    public class Init : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "Enrollment",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ServerUri = table.Column<string>(type: "TEXT", nullable: true),
                    ServerCertificate = table.Column<byte[]>(type: "BLOB", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Enrollment", x => x.Id);
                });
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards every stored enrollment along with it.
            migrationBuilder.DropTable(
                name: "Enrollment");
        }

        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.HasAnnotation("ProductVersion", "5.0.9");

            // The entity is named by string rather than by type, so this snapshot stays fixed even
            // if the model class later changes.
            modelBuilder.Entity("Obvilix.AgentGateway.Core.Models.EnrollmentModel", b =>
                {
                    // Column types match those created in Up; ValueGeneratedOnAdd leaves Id for
                    // the database to assign.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<byte[]>("ServerCertificate")
                        .HasColumnType("BLOB");

                    b.Property<string>("ServerUri")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Enrollment");
                });
#pragma warning restore 612, 618
        }
    }
}
